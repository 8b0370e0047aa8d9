/*
 * Shows the E1Open prompt while a collider is inside the trigger, and OnLight switches both light
 * animators together on alternate calls.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OffOnLight : MonoBehaviour
{
    public Animator Ebuttonanim;

    public Animator Light1;
    public Animator Light2;

    bool light1On = true;


    public void OnTriggerEnter2D(Collider2D other)
    {
        Ebuttonanim.SetBool("E1Open", true);
    }
    public void OnTriggerExit2D(Collider2D other)
    {
        Ebuttonanim.SetBool("E1Open", false);
    }     

    public void OnLight()
    {
        // light1On starts true, so the first call turns the lights on and the second turns them
        // off.
        if(light1On)
        {
            light1On = !light1On;
            Light1.SetBool("Light1On", true);
            Light2.SetBool("Light2On", true);
        }
        else if(!light1On)
        {
            light1On = !light1On;
            Light1.SetBool("Light1On", false);
            Light2.SetBool("Light2On", false);
        }       
    }


}
