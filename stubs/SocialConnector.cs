// Stand-in for the SocialConnector share plug-in: prints what the phone's share sheet would get.
using UnityEngine;

public static class SocialConnector
{
    public static void Share(string text, string url, string textureUrl)
    {
        Debug.Log("[share] " + text + (string.IsNullOrEmpty(url) ? string.Empty : " " + url) + " (image " + textureUrl + ")");
    }
}
