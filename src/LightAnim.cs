/*
 * Switches both lights on when E goes down while something stays inside this trigger.
 */
using UnityEngine;

public class LightAnim : MonoBehaviour
{
    public Animator Light1;
    public Animator Light2;
    private void OnTriggerStay2D(Collider2D other)
    {
        if(Input.GetKeyDown(KeyCode.E))
        {
            Light1.SetBool("Light1On", true);
            Light2.SetBool("Light2On", true);
        }
    }
}
