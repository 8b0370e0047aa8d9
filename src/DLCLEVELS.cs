/*
 * Loads the extra levels by fixed build indices 7, 8 and 9, one method per level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DLCLEVELS : MonoBehaviour
{
    public void FisrtDLCLEvel()
    {
        SceneManager.LoadScene(7);
    }

    public void SecondDLCLevel()
    {
        SceneManager.LoadScene(8);
    }   

    public void ThirdDLCLevel()
    {
        SceneManager.LoadScene(9);
    }
}
