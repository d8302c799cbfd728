// Stand-in for the audio plug-in (namespace DarkTonic.MasterAudio): there is no sound device here,
// so a sound played by its name is logged.
using UnityEngine;

namespace DarkTonic.MasterAudio
{
    public static class MasterAudio
    {
        public static void PlaySound(string soundName)
        {
            Debug.Log("Sound: " + soundName);
        }
    }
}
