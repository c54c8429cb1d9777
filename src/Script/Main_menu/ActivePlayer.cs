/*
 * Defines a component with no members, so attaching it adds no data or behaviour.
 */
using UnityEngine;

public class ActivePlayer : MonoBehaviour
{
    
}
