/*
 * Loads sceneID in the background from Start and mirrors progress on a slider.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadingScene : MonoBehaviour
{
    public int sceneID;
    public Slider LoadSlider;

    private void Start()
    {
        StartCoroutine(LoadNextScene());
    }

    private IEnumerator LoadNextScene()
    {
        AsyncOperation oper = SceneManager.LoadSceneAsync(sceneID);

        while (!oper.isDone)

        {
            // Async loads report at most 0.9 before activation, so 0.45 shows as 0.5 and 0.9 fills
            // the bar.
            LoadSlider.value = oper.progress / 0.9f;
            yield return null;
        }

    }      
}
