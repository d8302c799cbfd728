// Stand-in for the gameplay recorder: nothing is recorded here, so stopping a recording and playing
// the last one are logged.
using UnityEngine;

public static class Everyplay
{
    public static void StopRecording()
    {
        Debug.Log("Everyplay: recording stopped");
    }

    public static void PlayLastRecording()
    {
        Debug.Log("Everyplay: playing the last recording");
    }
}
