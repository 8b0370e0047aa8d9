/*
 * Escape toggles a pause panel; pausing sets Time.timeScale to 0, which stops physics steps and
 * scaled timers, and resuming restores 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseMenu : MonoBehaviour
{
    public bool pauseGame;
    public GameObject pauseGameMenu;

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (pauseGame)
            {
                Resume();
            }
            else
            {
                Pause();
            }
        }
    }

    public void Resume()
    {
        pauseGameMenu.SetActive(false);
        Time.timeScale = 1f;
        pauseGame = false;
    }
    public void Pause()
    {
        pauseGameMenu.SetActive(true);
        Time.timeScale = 0f;
        pauseGame = true;
    }

    public void ExitMenu()
    {
        // timeScale is global and survives scene loads, so it is reset before leaving.
        Time.timeScale = 1f;
        SceneManager.LoadScene(0);

    }
}
