/*
 * An item asset that stores a heal amount; its Use override has an empty body.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "new Consumable",menuName = "Items/Consuable")]
public class Consumable : Item
{
    public int heal;
    
    public override void Use()
    {
    }
}
