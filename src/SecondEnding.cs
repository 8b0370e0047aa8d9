/*
 * Loads the scene at build index 5 when any 2D collider enters this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SecondEnding : MonoBehaviour
{
    public void OnTriggerEnter2D(Collider2D other)
    {
        SceneManager.LoadScene(5);
    }
}
