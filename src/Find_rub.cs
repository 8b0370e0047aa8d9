/*
 * Raises the Eopen animator flag while any collider is inside this trigger and lowers it on exit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Find_rub : MonoBehaviour
{
    public Animator Ebuttonanim;

    public void OnTriggerEnter2D(Collider2D other)
    {
    Ebuttonanim.SetBool("Eopen", true);
    }
    public void OnTriggerExit2D(Collider2D other)
    {
    Ebuttonanim.SetBool("Eopen", false);
    }        
}
