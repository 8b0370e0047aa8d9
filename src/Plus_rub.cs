/*
 * Adds AdminRub to the saved Rub total once per instance, hides the wallet and shows a message;
 * stored 200 with AdminRub 50 becomes 250.
 */
using UnityEngine;
using UnityEngine.UI;

public class Plus_rub : MonoBehaviour
{
    public int score;
    public int AdminRub;
    public Text scoreText;

    bool limit;

    public GameObject wallet;
    public GameObject dialog;

    private void Awake()
    {
        if(!PlayerPrefs.HasKey("Rub"))
        {
            PlayerPrefs.SetInt("Rub", 0);
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        score = PlayerPrefs.GetInt("Rub");
        scoreText.text = score.ToString();          
    }
    
    public void AddRub()
    {
        if(!limit)
        {
            score = score + AdminRub;
            scoreText.text = score.ToString();
            limit = true;
            PlayerPrefs.SetInt("Rub", score);
            wallet.SetActive(false);
            dialog.SetActive(true);
        }
        // Scheduled on every call, even after limit is set, so each call hides the dialog three
        // seconds later.
        Invoke("DissableDialog", 3);
    }

    void DissableDialog()
    {
        dialog.SetActive(false);
    }   
}
