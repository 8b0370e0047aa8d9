/*
 * Saves an Unlock_DLC entry in PlayerPrefs, using the key name as its value too.
 * At start LoadSave shows the three extra levels when that entry is stored and hides them if not.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SafeDLC : MonoBehaviour
{
    private const string Unlock_DLC = "Unlock_DLC";
    public GameObject DLC1;
    public GameObject DLC2;
    public GameObject DLC3;

    void Start()
    {
        LoadSave();
    }

    public void SaveUnlockDLC()
    {
        PlayerPrefs.SetString(Unlock_DLC, Unlock_DLC);
     }
     
    public void LoadSave()
    {
        bool unlocked = PlayerPrefs.HasKey(Unlock_DLC);
        DLC1.SetActive(unlocked);
        DLC2.SetActive(unlocked);
        DLC3.SetActive(unlocked);
    }

}
