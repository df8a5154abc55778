/*
 * Fades the end screen in from white over 6 seconds through ScreenFadeManager and shows the
 * restart button only when the fade completes; the button loads the "Start" scene.
 */
using UnityEngine;

public class EndGame : MonoBehaviour {
    public GameObject ReStartButton_Obj;
	void Start () {
        ScreenFadeManager screenFadeManager = ScreenFadeManager.Instance;
        screenFadeManager.FadeIn(6.0f, Color.white, delegate() {
            ReStartButton_Obj.SetActive(true);
        });
    }

    public void ReStart_Button()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("Start");
    }
}
