/*
 * Saves an Unlock_DLC entry in PlayerPrefs, using the key name as its value too.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SafeDLC : MonoBehaviour
{
    private const string Unlock_DLC = "Unlock_DLC";
    public GameObject DLC1;
    public GameObject DLC2;
    public GameObject DLC3;

    public void SaveUnlockDLC()
    {
        PlayerPrefs.SetString(Unlock_DLC, Unlock_DLC);
     }
     
    public void LoadSave()
    {
    }

}
