/*
 * Tracks the interaction object the player currently overlaps and turns key presses into inventory
 * and door actions each frame. The trigger callbacks set and clear the current target, and PickUp
 * and OpenDoor read it. Slot keys and pickups go through the shared Inventory component. Because
 * PickUp and OpenDoor both listen for T, an object flagged as both pickable and openable is
 * handled by both in the same frame.
 */
using Mirror;
using UnityEngine;

public class PlayerInteraction : Health
{
    public GameObject currentInterObj;
    public InteractionObject currentInterObjScript;
    public Inventory inventory;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        SlotKeys();
        PickUp();
        OpenDoor();
    }

    //wykrycie przedmiotu interakcji w polu wejscia w strefe sasiedztwa
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("interObject"))
        {
            Debug.Log(other.name);     
            // The most recently entered object replaces any earlier target.
            currentInterObj = other.gameObject;
            currentInterObjScript = currentInterObj.GetComponent<InteractionObject>();
        }
    }

    //sprawdzanie czy gracz jest blisko interackcji
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.CompareTag("interObject"))
        {
            // The target is cleared only if it is the object being left, so leaving an older
            // overlap keeps a newer target.
            if (other.gameObject == currentInterObj)
            {
               currentInterObj = null;
               currentInterObjScript = null;
            }
        }
    }
    
    /// <summary>
    /// Keys 1 to 5 map to slots 0 to 4. RemoveItem does not reactivate the object, so the item
    /// simply leaves the inventory.
    /// </summary>
    private void SlotKeys()
    {
        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            if(inventory.inventory[0] != null)
            {
                GameObject gmObj = inventory.inventory[0]; 
                inventory.RemoveItem(gmObj);
            }
        }
        if (Input.GetKeyDown(KeyCode.Alpha2))
        {
            if(inventory.inventory[1] != null)
            {
                GameObject gmObj = inventory.inventory[1]; 
                inventory.RemoveItem(gmObj);
            }
        }
        if (Input.GetKeyDown(KeyCode.Alpha3))
        {
            if(inventory.inventory[2] != null)
            {
                GameObject gmObj = inventory.inventory[2]; 
                inventory.RemoveItem(gmObj);
            }
        }
        if (Input.GetKeyDown(KeyCode.Alpha4))
        {
            if(inventory.inventory[3] != null)
            {
                GameObject gmObj = inventory.inventory[3]; 
                inventory.RemoveItem(gmObj);
            }
        }
        if (Input.GetKeyDown(KeyCode.Alpha5))
        {
            if(inventory.inventory[4] != null)
            {
                GameObject gmObj = inventory.inventory[4]; 
                inventory.RemoveItem(gmObj);
            }
        }
      
    }
    
    void PickUp()
    {
        // Needs an overlapped object flagged for the inventory; if the inventory is full, AddItem
        // only logs a message.
        if (Input.GetKeyDown(KeyCode.T) && currentInterObjScript != null && currentInterObjScript.inventory == true)
        {
            inventory.AddItem(currentInterObj);
        }
    }
    
    void OpenDoor()
    {
        if (Input.GetKeyDown((KeyCode.T)) && currentInterObjScript != null && currentInterObjScript.openable == true)
        {
            // A locked door needs its key object in the inventory. Unlocking uses up the key but
            // does not open the door, so a second press of T opens it.
            if (currentInterObjScript.locked == true)
            {
                if (inventory.FindItem(currentInterObjScript.itemNeeeded))
                {
                    currentInterObjScript.locked = false;
                    Debug.Log(currentInterObj.name + "was unlocked");
                    inventory.RemoveItem(currentInterObjScript.itemNeeeded);
                }
                else
                {
                    Debug.Log(currentInterObj.name + "was not unlocked");
                }
            }
        
            else
            {  
                Debug.Log(currentInterObj.name + "is unloced");
                currentInterObjScript.Open();
            }
        }
    }
}
