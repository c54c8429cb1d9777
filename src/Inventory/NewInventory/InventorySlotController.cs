/*
 * Shows one inventory slot: updateInfo copies the assigned Item's icon into the child named Image,
 * or blanks it when the slot has no item.
 */
using UnityEngine;
using UnityEngine.UI;

public class InventorySlotController : MonoBehaviour
{
    
    public Item item;

    private void Start()
    {
        updateInfo();
    }

    public void Use()
    {
        if (item)
        {
            Debug.Log("You clicked" + item.itemName);
        }
    }

    public void updateInfo()
    {
        Image img = transform.Find("Image").GetComponent<Image> ();
        if (item)
        {
            img.sprite = item.icon;
            img.color = Color.white;
        }
        else
        {
            img.sprite = null;
            // The clear color keeps the empty Image invisible.
            img.color = Color.clear;
        }
    }
}
