/*
 * Shows the saved Rub total on a label at start; without the key the text is left as it is.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadRub : MonoBehaviour
{
    public int score;
    public Text scoreText;

    // Start is called before the first frame update
    void Start()
    {
        LoadData();
    }

    public void LoadData()
    {
        if (PlayerPrefs.HasKey("Rub"))
        {
            score =  PlayerPrefs.GetInt("Rub");
            scoreText.text = score.ToString();          
        }
    }

   
}
