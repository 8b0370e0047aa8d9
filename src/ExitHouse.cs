/*
 * Raises the E3open prompt flag while any collider is inside this trigger, and Exit loads build
 * index 9.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ExitHouse : MonoBehaviour
{
    public Animator Ebuttonanim;

    public void OnTriggerEnter2D(Collider2D other)
    {
    Ebuttonanim.SetBool("E3open", true);
    }
    public void OnTriggerExit2D(Collider2D other)
    {
    Ebuttonanim.SetBool("E3open", false);
    }   

    public void Exit()
    {
        SceneManager.LoadScene(9);

    }

}
