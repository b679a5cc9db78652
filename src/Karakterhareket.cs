/*
 * Moves the player's Rigidbody from the horizontal and vertical axes, taken in the character's own
 * local frame. A jump adds upward force once, and touching a platform or a rotating obstacle
 * re-arms it. Input is applied only while Hareket is true, and other code clears it to freeze the
 * player. The animator's run and jump bools follow forward input and the start of a jump.
 */
using UnityEngine;

public class Karakterhareket : MonoBehaviour
{
    private Rigidbody rb;
    private Animator animator;
    [SerializeField] private float speed = 0.5f;
    [SerializeField] float jumpSpeed;
    float donmeX = 60;
    bool ziplama = false;
    bool hareket;
    bool jumpPressed;
    Vector3 move;
    public bool Hareket { get => hareket; set => hareket = value; }

    private void Start()
    {
        rb = GetComponent<Rigidbody>();
        animator = GetComponent<Animator>();
        ziplama = true;
        hareket = true;
    }

    private void Update()
    {
        // The one-frame button press is latched here so that FixedUpdate still sees it.
        jumpPressed |= Input.GetButtonDown("Jump");
    }

    private void FixedUpdate()
    {
        if (hareket)
        {
            float x = Input.GetAxisRaw("Horizontal");
            float z = Input.GetAxisRaw("Vertical");

            // Normalizing keeps diagonals at single-axis speed: (1,0,1) becomes about
            // (0.71,0,0.71).
            Vector3 move = new Vector3(x, 0, z).normalized;

            rb.MovePosition(rb.position + transform.TransformDirection(move) * speed * Time.deltaTime);

            

            // Only forward or backward input sets run, so pure sideways movement keeps the idle
            // animation.
            if (z != 0)
            {
                animator.SetBool("run", true);
                
            }
            else
            {
                animator.SetBool("run", false);
            }

            if (jumpPressed && ziplama == true)
            {

                animator.SetBool("jump", true);
                rb.AddForce(Vector3.up * jumpSpeed);
                ziplama = false;
            }
            else
            {
                animator.SetBool("jump", false);
            }
            // The latch is cleared even when the jump was refused, so a press made in mid-air is
            // dropped.
            jumpPressed = false;
        }
        
        
    }

    private void OnCollisionEnter(Collision other)
    {
        // Rotating obstacles push the player sideways with donmeX (60) force and also re-arm the
        // jump.
        if(other.gameObject.tag == "saga") // donen saga engele carpmasi
        {
            rb.AddForce(Vector3.right * donmeX);
            ziplama = true;
        }
        else if(other.gameObject.tag == "sola")
        {
            rb.AddForce(Vector3.left * donmeX);
            ziplama = true;
        }
        if (other.gameObject.tag == "Platform")
        {
            ziplama = true;
        }
        
    }
}
