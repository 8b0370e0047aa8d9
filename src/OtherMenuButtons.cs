/*
 * Loads build index 0 from any button wired to ToStartMenu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OtherMenuButtons : MonoBehaviour
{
   
    public void ToStartMenu()
    {
        SceneManager.LoadScene(0);
    }
}
