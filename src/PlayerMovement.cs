/*
 * Moves the hero from horizontal input each physics step, with Left Shift for fastSpeed and a lock
 * that keeps that speed through a jump. canMove gates all of it; dialogue and ending scripts clear
 * it to freeze the player.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    public bool canMove = true;
    public int countToFirstEnding;
    public Rigidbody2D rb;
    public Animator anim;
    public Vector2 moveVector;
    public SpriteRenderer sr;
    public int speed;
    
    public float jumpForce;
    public bool onGround;
    public float checkRadius;
    public LayerMask Ground;

    public int fastSpeed;
    public int realSpeed;

    /// <summary>
    /// Set when Space goes down while Shift is held; after Shift is released it keeps realSpeed at
    /// fastSpeed until onGround is seen true.
    /// </summary>
    bool speedLock;

    // Start is called before the first frame update
    void Start()
    {
        sr = GetComponent<SpriteRenderer>();
        rb = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        realSpeed = speed;
       
    }
    private void FixedUpdate()
    {
        if(canMove)
        {
            // Run picks realSpeed before Walk uses it, and Flip reads the moveVector.x left by the
            // previous step's Walk.
            Run();
            Flip();
            Walk();
        }
    }

    // Update is called once per frame
    void Update()
    {
        onGround = Physics2D.OverlapCircle(transform.position, checkRadius, Ground);
        if(canMove && onGround && Input.GetKeyDown(KeyCode.Space))
        {
            rb.velocity = new Vector2(rb.velocity.x, jumpForce);
        }
        // Key-down is read here, as a frame without a physics step would miss it in Run.
        if(canMove && Input.GetKey(KeyCode.LeftShift) && Input.GetKeyDown(KeyCode.Space))
        {
            speedLock = true;
        }
    }

    public void Walk()
    {
        moveVector.x = Input.GetAxis("Horizontal");
        anim.SetFloat("moveX", Mathf.Abs(moveVector.x));
        // Only the x velocity is replaced; y is kept so falls and jumps continue. Axis 0.5 with
        // realSpeed 4 gives 2.
        rb.velocity = new Vector2(moveVector.x * realSpeed, rb.velocity.y);
    }

    public void Run()
    {
        if(Input.GetKey(KeyCode.LeftShift))
        {
            anim.SetBool("Run", true);
            realSpeed = fastSpeed;
        }
        else
        {
            anim.SetBool("Run", false);
            if(!speedLock)
            {
                realSpeed = speed;
            }
            else
            {
                if(speedLock && onGround)
                {
                    speedLock = false;
                }
                else
                {
                    realSpeed = fastSpeed;
                }
            }
        }
    }

    public void Flip()
    {
        if(moveVector.x > 0)
        {
            sr.flipX = false;
        }
        else if (moveVector.x < 0)
        {
            sr.flipX = true;
        }
    }
}
