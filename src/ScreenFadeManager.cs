using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades the Image on its own GameObject over the whole screen: FadeOut from clear to the color,
/// FadeIn from the color to clear; each calls onDone when the fade ends.
/// </summary>
public class ScreenFadeManager : SingletonMonoBehaviour<ScreenFadeManager>
{
    public void FadeOut(float interval, Color color, Action onDone)
    {
        StartCoroutine(Fade(interval, color, 0f, 1f, onDone));
    }

    public void FadeIn(float interval, Color color, Action onDone)
    {
        StartCoroutine(Fade(interval, color, 1f, 0f, onDone));
    }

    IEnumerator Fade(float interval, Color color, float alpha_start, float alpha_end, Action onDone)
    {
        Image fade_image = GetComponent<Image>();
        float time = 0f;
        while (time < interval)
        {
            fade_image.color = new Color(color.r, color.g, color.b, alpha_start + (alpha_end - alpha_start) * time / interval);
            yield return null;
            time += Time.deltaTime;
        }
        fade_image.color = new Color(color.r, color.g, color.b, alpha_end);
        if (onDone != null)
        {
            onDone();
        }
    }
}
