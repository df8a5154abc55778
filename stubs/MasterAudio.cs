// Stand-in for the Master Audio plug-in (DarkTonic.MasterAudio): keeps each sound group's volume
// and prints what would play.
using System.Collections.Generic;
using UnityEngine;

namespace DarkTonic.MasterAudio
{
    public static class MasterAudio
    {
        static readonly Dictionary<string, float> volumes = new Dictionary<string, float>();

        public static void SetGroupVolume(string sType, float volumeLevel)
        {
            volumes[sType] = volumeLevel;
        }

        static float GetGroupVolume(string sType)
        {
            return volumes.TryGetValue(sType, out float volume) ? volume : 1f;
        }

        public static void PlaySound(string sType)
        {
            Debug.Log("[sound] " + sType + " at volume " + GetGroupVolume(sType));
        }
    }
}
