/*
 * Shows the "Eopen" prompt while a 2D collider is inside this trigger, and Exit loads the scene at
 * build index 11.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class WayToStreet : MonoBehaviour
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

    public void Exit()
    {
        SceneManager.LoadScene(11);
    }
}
