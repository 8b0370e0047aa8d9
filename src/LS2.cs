/*
 * Starts an async load of sceneID and updates the slider every frame with progress divided by 0.9,
 * mapping 0.3 to about 0.33.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LS2 : MonoBehaviour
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
