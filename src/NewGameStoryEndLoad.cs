/*
 * Loads the Main scene in the background once this object starts, updating the text and bar each
 * frame, then holds at 100% for one second before the scene switches in.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class NewGameStoryEndLoad : MonoBehaviour
{
    public Image LoadingBar;
    public Text LoadingText;
    string sceneName = "Main";

    void Start()
    {
        StartCoroutine(LoadScene());
    }

    IEnumerator LoadScene()
    {
        AsyncOperation async = SceneManager.LoadSceneAsync(sceneName);
        // With activation held back, progress stops at 0.9, which ends the loop below; for
        // example, 0.45 displays as "45 %".
        async.allowSceneActivation = false;

        while (async.progress < 0.9f)
        {
            LoadingText.text = (async.progress * 100).ToString("F0") + " %";
            LoadingBar.fillAmount = async.progress;
            yield return new WaitForEndOfFrame();
        }

        LoadingText.text = "100%";
        LoadingBar.fillAmount = 1.0f;
        yield return new WaitForSeconds(1f);
        async.allowSceneActivation = true;
    }
}
