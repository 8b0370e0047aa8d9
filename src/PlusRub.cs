/*
 * Loads the saved Rub total into a label and adds 100 once per instance, writing the new total
 * back to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlusRub : MonoBehaviour
{
    public int score;
    public Text scoreText;

    bool limit;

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
            score = score + 100;
            scoreText.text = score.ToString();
            // limit blocks repeat calls on this object; a stored 200 becomes 300 only once.
            limit = true;
            PlayerPrefs.SetInt("Rub", score);
        }   
    }

}
