/*
 * Picks the first scene and loads it in the background, showing progress on a bar and as text
 * before switching to it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StartGameLoadSelect : MonoBehaviour
{
    //　ローディング画像
    public Image LoadingBar;
    //　ローディングのテキスト
    public Text LoadingText;
    private string sceneName = "Main";

    void Start(){
        // GetString returns an empty string for a missing key, so a device with no saveDate entry
        // starts the new-game story instead of Main.
        if (PlayerPrefs.GetString("saveDate") == string.Empty) {
            sceneName = "NewGameStory";        
        }
        StartCoroutine(LoadScene());

    }

    IEnumerator LoadScene(){
        // シーンを明示的にロードするには、AsyncOperationを使うことでできる。
        // Unity5.3からは、Application.LoadLevelAsyncの代わりにSceneManager.LoadSceneAsyncを使用する
        AsyncOperation async = SceneManager.LoadSceneAsync(sceneName);
        //　ロードを遅らせる
        async.allowSceneActivation = false;

        // With activation held back, progress stops at 0.9, so this loop ends there rather than at
        // 1.
        while (async.progress < 0.9f)
        {
            //　ローディングテキスト
            LoadingText.text = (async.progress * 100f).ToString("F0") + " %";
            LoadingBar.fillAmount = async.progress;
            yield return new WaitForEndOfFrame();
        }
        LoadingText.text = "100%";
        LoadingBar.fillAmount = 1;
        // The bar stays full for one second before the scene is allowed to activate.
        yield return new WaitForSeconds(1);
        async.allowSceneActivation = true;
    }
}
