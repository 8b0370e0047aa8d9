/*
 * Loads sceneID asynchronously from Start and each frame sets the slider to progress over 0.9, so
 * progress 0.9 shows a full bar.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LS1 : MonoBehaviour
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
            LoadSlider.value = oper.progress / 0.9f;
            yield return null;
        }

    }      
}
