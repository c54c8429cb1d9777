/*
 * Reads keyboard input each frame and moves a 2D rigidbody, while other keys fire animator
 * triggers. Update stores the input in moveDirection, and FixedUpdate later turns it into
 * velocity, so moveDirection is the state shared between the two loops.
 */
using UnityEngine;

public class Move : MonoBehaviour
{
    [Header("Movement")] 
    public float playerSpeed = 5f;

    [Header("Components")] 
    public Animator animator;
    public Rigidbody2D rb;
    private Vector2 moveDirection;
    
    
    // Update is called once per frame
    void Update()
    {
        ProcessInputs();
        use();
        interact();
    }

    private void FixedUpdate()
    {
        move();
        
      
        // The animator gets the smoothed GetAxis values, not the raw direction used for motion.
        animator.SetFloat("Horizontal",Input.GetAxis("Horizontal"));
        animator.SetFloat("Vertical",Input.GetAxis("Vertical"));
    }


    void ProcessInputs()
    {
        float moveX = Input.GetAxisRaw("Horizontal");
        float moveY = Input.GetAxisRaw("Vertical");

        // Normalizing keeps diagonal speed equal to playerSpeed: raw input (1,1) becomes about
        // (0.707,0.707) instead of length 1.414.
        moveDirection = new Vector2(moveX, moveY).normalized;
    }

    void move()
    {
        rb.velocity = new Vector2(moveDirection.x * playerSpeed, moveDirection.y * playerSpeed);
    }

    void interact()
    {
        if (Input.GetKeyDown(KeyCode.Keypad4))
        {
            Debug.Log("interact");
        }
    }
    
    void use()
    {
        // The else-if chain fires at most one trigger per frame; the first matching key wins.
        if (Input.GetKeyDown(KeyCode.I))
        {
            animator.SetTrigger("U");
        }else if (Input.GetKeyDown(KeyCode.L))
        {
            animator.SetTrigger("R");
        }else if (Input.GetKeyDown(KeyCode.J))
        {
            animator.SetTrigger("L");
        }else if (Input.GetKeyDown(KeyCode.K))
        {
            animator.SetTrigger("D");
        }
        else if (Input.GetKeyDown(KeyCode.P))
        {
            animator.SetTrigger("Hurt");
        }else if (Input.GetKeyDown(KeyCode.U))
        {
            animator.SetTrigger("Dead");
        }
    }
    
}
