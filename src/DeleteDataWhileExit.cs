/*
 * Deletes the saved "Rub" PlayerPrefs entry when DeleteDataru1 is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DeleteDataWhileExit : MonoBehaviour
{
    public void DeleteDataru1()
    {
        PlayerPrefs.DeleteKey("Rub");
    }
}
