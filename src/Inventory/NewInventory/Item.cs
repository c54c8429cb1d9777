/*
 * A base item asset with a name, an icon and an empty, overridable Use.
 */
using UnityEngine;

public class Item : ScriptableObject
{

    public string itemName;
    public Sprite icon;

    public virtual void Use()
    {
    }
}
