/*
 * Begins loading sceneID asynchronously at start, scaling progress by 1/0.9 onto the slider each
 * frame until the load finishes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LS3 : MonoBehaviour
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
