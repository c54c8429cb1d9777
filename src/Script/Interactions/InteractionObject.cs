/*
 * Flags that describe how the player may use a scene object, plus actions that hide it once it is
 * picked up or play its open animation.
 */
using UnityEngine;

public class InteractionObject : MonoBehaviour
{
    public bool inventory;
    public bool openable;
    public bool locked;
    public string itemType;
    public GameObject itemNeeeded;
    public Animator anim;

    //uzycie przedmiotu interakcji
    public void DoInteraction()
    {
        gameObject.SetActive(false);
    }

    public void Open()
    {
        anim.SetBool("open", true);
    }
}
