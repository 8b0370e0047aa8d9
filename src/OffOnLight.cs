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

    bool lightsOff = true;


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
        // lightsOff starts true, so the first call turns the lights on and the second turns them
        // off.
        if(lightsOff)
        {
            lightsOff = !lightsOff;
            Light1.SetBool("Light1On", true);
            Light2.SetBool("Light2On", true);
        }
        else if(!lightsOff)
        {
            lightsOff = !lightsOff;
            Light1.SetBool("Light1On", false);
            Light2.SetBool("Light2On", false);
        }       
    }


}
