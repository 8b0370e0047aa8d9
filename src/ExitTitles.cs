/*
 * Loads build index 0, the scene PauseMenu.ExitMenu also returns to.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ExitTitles : MonoBehaviour
{
    public void Exittitles()
    {
        SceneManager.LoadScene(0);
    }
}
