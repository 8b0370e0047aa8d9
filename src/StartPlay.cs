/*
 * Menu actions: build index 1 starts play, 4 opens the extra levels, 5 shows titles, and ExitScene
 * quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartPlay : MonoBehaviour
{
    public void PlayScene()
    {
        SceneManager.LoadScene(1);
    }

    public void DLCScene()
    {
        SceneManager.LoadScene(4);
    }
    public void TitlesScreen()
    {
        SceneManager.LoadScene(5);
    }

    public void ExitScene()
    {
        Debug.Log("Игра Закрылась");
        Application.Quit();
    }
}
