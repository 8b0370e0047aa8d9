/*
 * Sets the E2open prompt flag while any collider overlaps this trigger, with no action of its own.
 */
using UnityEngine;

public class FindRub : MonoBehaviour
{
    public Animator Ebuttonanim;

    public void OnTriggerEnter2D(Collider2D other)
    {
    Ebuttonanim.SetBool("E2open", true);
    }
    public void OnTriggerExit2D(Collider2D other)
    {
    Ebuttonanim.SetBool("E2open", false);
    }        
}
