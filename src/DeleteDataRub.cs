/*
 * Removes the saved Rub money total from PlayerPrefs, so counters restart from zero.
 */
using UnityEngine;

public class DeleteDataRub : MonoBehaviour
{
    public void DeleteDatarub()
    {
    PlayerPrefs.DeleteKey("Rub");
    }
}
