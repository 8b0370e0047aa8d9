/*
 * Shows or hides the option object; the two methods only toggle its active state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OnOffOptoons : MonoBehaviour
{

    public GameObject option;

    public void OpenOption()
    {
        option.SetActive(true);
    }
    public void CloseOption()
    {
        option.SetActive(false);
    }
}
