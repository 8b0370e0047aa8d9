/*
 * Simpler mover: each physics step sets horizontal velocity to the Horizontal axis times speed,
 * keeps vertical velocity, and faces the sprite toward the input.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    public Rigidbody2D rb;
    public Animator anim;
    public Vector2 moveVector;
    public SpriteRenderer sr;
    public int speed;

    // Start is called before the first frame update
    void Start()
    {
        sr = GetComponent<SpriteRenderer>();
        rb = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
    }
    private void FixedUpdate()
    {
        Walk();
        Flip();
    }

    public void Walk()
    {
        moveVector.x = Input.GetAxis("Horizontal");
        anim.SetFloat("moveX", Mathf.Abs(moveVector.x));
        rb.velocity = new Vector2(moveVector.x * speed, rb.velocity.y);
    }
   
    /// <summary>
    /// Zero input changes nothing, so the sprite keeps its last facing.
    /// </summary>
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
