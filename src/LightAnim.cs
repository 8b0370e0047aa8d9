/*
 * Switches both lights on only when E goes down in the same frame that something enters this
 * trigger.
 */
using UnityEngine;

public class LightAnim : MonoBehaviour
{
    public Animator Light1;
    public Animator Light2;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(Input.GetKeyDown(KeyCode.E))
        {
            Light1.SetBool("Light1On", true);
            Light2.SetBool("Light2On", true);
        }
    }
}
