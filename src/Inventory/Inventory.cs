/*
 * Holds up to five scene objects in slots that pair by index with UI buttons showing each item's
 * sprite. Adding fills the first empty slot and hides the picked object through DoInteraction,
 * while removal clears both the slot and its button image.
 */
using UnityEngine;
using UnityEngine.UI;

public class Inventory : MonoBehaviour
{
    public static object instance { get; internal set; }
    public GameObject[] inventory = new GameObject[5];
    /// <summary>
    /// Needs at least as many buttons as inventory slots, because index i of one array is used for
    /// the other.
    /// </summary>
    public Button[] InvetorySlot = new Button[5];

    public void AddItem(GameObject item)
    {
        bool status = false;
        for (int i = 0; i < inventory.Length; i++)
        {
            if (inventory[i] == null)
            {
                inventory[i] = item;
                status = true;
                
                InvetorySlot[i].image.overrideSprite = item.GetComponent<SpriteRenderer>().sprite;
                status = true;
                
                // This is sent only after the slot is filled, and an attached InteractionObject
                // answers it by deactivating the picked object.
                item.SendMessage("DoInteraction");
                break;
            }
            
        }
        if (status == false)
        {
            Debug.Log("Ekwipunek jest pełny - nie można dodać kolejnego przedmiotu");
        }
    }

    /// <summary>
    /// Compares by reference, so passing null returns true whenever any slot is empty.
    /// </summary>
    public bool FindItem(GameObject item)
    {
        for (int i = 0; i < inventory.Length; i++)
            if (inventory[i] == item)
                return true;
        return false;
    }

    public GameObject FindItemByType(string itemType)
    {
        for (int i = 0; i < inventory.Length; i++)
            if (inventory[i] != null)
            {
                // Every occupied slot must carry an InteractionObject, and the first slot whose
                // itemType matches is returned.
                if (inventory[i].GetComponent<InteractionObject>().itemType == itemType)
                    return inventory[i];
            }

        return null;
    }

    public void RemoveItem(GameObject item)
    {
        for (int i = 0; i < inventory.Length; i++)
        {
            if (inventory[i] == item)
            {
                inventory[i] = null;
                Debug.Log(item.name + ": przedmiot został usunięty z ekwipunku");
                InvetorySlot[i].image.overrideSprite = null;
                break;
            }
            
        }
    }
}
