/*
 * Loads build index 13 as soon as any collider enters this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class ExitLocation : MonoBehaviour
{
    public void OnTriggerEnter2D(Collider2D other)
    {
        SceneManager.LoadScene(13);
    }
}
