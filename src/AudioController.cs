/*
 * Plays each of the game's sounds by a fixed name, one public method per sound. Callers reach it
 * through the static instance.
 */
using DarkTonic.MasterAudio;
using UnityEngine;

/// <summary>
/// Plays the game's sounds by their names through the audio plug-in.
/// </summary>
public class AudioController : MonoBehaviour
{
    /// <summary>
    /// Null until this object's Awake runs; if there are several controllers, the one that woke
    /// last is kept.
    /// </summary>
    public static AudioController instance;

    #region ENGINE CALLS
    void Awake()
    {
        instance = this;
    }
    #endregion

    #region PUBLIC METHODS
    /// <summary>
    /// Each method passes its sound name as it stands, so a name the plug-in does not know plays
    /// nothing.
    /// </summary>
    public void PlayTutorialTap() { MasterAudio.PlaySound("TutorialTap"); }

    public void PlayRewardCoinsIncrease() { MasterAudio.PlaySound("RewardCoinsIncrease"); }

    public void PlayGambleMachineVoice() { MasterAudio.PlaySound("GambleMachineVoice"); }

    public void PlayGamblingMachineProcessing() { MasterAudio.PlaySound("GamblingMachineProcessing"); }

    public void PlayGamblingPresentOpening() { MasterAudio.PlaySound("GamblingPresentOpening"); }
    #endregion
}
