using UnityEngine;

public class EveryplayFullDebriefButton : MonoBehaviour {

    public void OnButtonReplayPressed(){
        Everyplay.StopRecording();  // Ensure that if we're currently recording a gameplay we stop it.
        // Runs only after recording has been stopped.
        Everyplay.PlayLastRecording();
    }

}
