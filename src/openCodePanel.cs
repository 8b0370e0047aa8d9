/*
 * Shows and hides a code panel and checks the typed text against a fixed password: a match loads
 * build index 0, anything else clears the field.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class openCodePanel : MonoBehaviour
{
    public InputField codeZone;
    public GameObject codePanel;
    // Start is called before the first frame update
    void Start()
    {
        // This replaces the inspector value, so the script must sit on the InputField itself.
        codeZone = GetComponent<InputField>();
    }


    public void OpenCodePanel()
    {
        codePanel.SetActive(true);
    }

    public void CloseCodePanel()
    {
        codePanel.SetActive(false);
    }

    public void CheckPassword()
    {
        if(codeZone.text == "Metatron")
        {
            SceneManager.LoadScene(0);
        }
        else
        {
            codeZone.text = "";
        }
    }
}
