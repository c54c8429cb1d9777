/*
 * Turns the object each frame to face the mouse cursor, measured in screen space.
 */
using UnityEngine;

public class MouseLookAt : MonoBehaviour
{
    [SerializeField] private int angleOffset;

    private void Update()
    {
        Vector3 difference = Input.mousePosition - Camera.main.WorldToScreenPoint((transform.position));
        // For example, a cursor straight above the object gives 90 degrees before angleOffset is
        // added.
        float rotationZ = Mathf.Atan2(difference.y, difference.x) * Mathf.Rad2Deg;
        
        transform.rotation = Quaternion.AngleAxis(rotationZ + angleOffset, Vector3.forward);
    }
}
