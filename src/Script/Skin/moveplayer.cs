/*
 * Moves a Rigidbody2D with the WASD keys, reading input in Update and setting the velocity in
 * FixedUpdate.
 */
using UnityEngine;

public class moveplayer : MonoBehaviour
{
    private Rigidbody2D rb;
    private Vector3 move;
    private const float move_speed = 60f;

    private void Awake()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    private void Update()
    {
        float distY = 0f;
        float distX = 0f;

        if (Input.GetKey(KeyCode.W))
        {
            distY = +1f;
        }

        if (Input.GetKey(KeyCode.S))
        {
            // This is checked after W, so holding W and S together moves down; D wins over A in
            // the same way.
            distY = -1f;
        }

        if (Input.GetKey(KeyCode.A))
        {
            distX = -1f;

        }

        if (Input.GetKey(KeyCode.D))
        {
            distX = +1f;

        }

        // Normalizing keeps diagonals at the same speed: W plus D gives about (0.71, 0.71), which
        // makes the velocity about 42.4 on each axis.
        move = new Vector3(distX, distY).normalized;
    }

    private void FixedUpdate()
    {
        rb.velocity = move * move_speed;
    }
}
