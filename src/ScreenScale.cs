/*
 * Shrinks the screen resolution at start so its height is at most maxHeight, keeping the aspect
 * ratio and never upscaling; a 1536x2048 screen becomes 768x1024.
 */
using UnityEngine;

public class ScreenScale : MonoBehaviour
{
    public int maxHeight = 1024;
    void Start()
    {
        float scale = (float)maxHeight / Screen.height;
        if (scale > 1.0f)
            scale = 1.0f;
        int width = (int)(Screen.width * scale);
        int height = (int)(Screen.height * scale);
        if (Screen.height != height)
        {
            Screen.SetResolution(width, height, true, 15);//設定螢幕解析度，設定第三個參數為是否全屏，設定最後一個參數為顯示幀率，一般手機為30和60
        }
    }
}
