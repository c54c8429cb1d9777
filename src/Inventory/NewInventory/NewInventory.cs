/*
 * Keeps a list of up to twelve Item assets and redraws the panel after every change by handing
 * list entries to the panel's child slots in order.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class NewInventory : MonoBehaviour
{
 
    public GameObject player;
    public GameObject invetoryPanel;
    public List<Item> list = new List<Item>();
    public static Inventory instance;
    private void updatePanelSlots()
    {
        int cnt = 0;
        // Child order decides the list index, so every child needs an InventorySlotController, and
        // children past the end of the list are emptied.
        foreach (Transform child in invetoryPanel.transform)
        {
            var slot = child.GetComponent<InventorySlotController>();
            if (cnt < list.Count)
            {
                slot.item = list[cnt];
            }
            else
            {
                slot.item = null;
            }
            slot.updateInfo();
            cnt++;
        }
    }

    private void Start()
    {
        updatePanelSlots();
    }

    

    public void Add(Item item)
    {
        // When the list already holds twelve items, the new one is dropped without notice, but the
        // panel still refreshes.
        if (list.Count < 12)
        {
            list.Add(item);
        }
        updatePanelSlots();
    }

    public void Remove(Item item)
    {
        list.Remove(item);
        updatePanelSlots();
    }

}
