/*
 * Wraps the machine's Animator. Play methods fire named triggers, and the On methods are callbacks
 * that play sounds through AudioController or forward to inspector-assigned UnityEvents, while
 * several do nothing. The first machine to wake becomes the static instance. A punch blocks
 * further punching for 0.3 seconds through a coroutine.
 */
using UnityEngine;

public class GamblingMachine : MonoBehaviour
{
    #region EXTERNAL REFERENCES
    /// <summary>
    /// Awake assigns it only while it is null, so the first machine to wake keeps it.
    /// </summary>
    public static GamblingMachine instance;
    public Animator animatorComponent;
    public UnityEngine.Events.UnityEvent onPresentDroped;
    public UnityEngine.Events.UnityEvent onPresentFlied;
    public UnityEngine.Events.UnityEvent onGiftShowed;
    public Transform pivotOfPresent;
    #endregion

    #region INTERNAL VARIABLES
    /// <summary>
    /// PlayPunched does not read this flag itself; callers are expected to check it before
    /// punching.
    /// </summary>
    public bool isPunchAllowed = true;
    #endregion

    #region PUBLIC METHODS ( PLAY )
    private void Awake()
    {
        Singleton();
    }
    private void Singleton()
    {
        if (instance == null) instance = this;
    }

    public Transform GetPresentTransform() { return pivotOfPresent; }

    public void PlayIdle()
    { animatorComponent.SetTrigger("idle"); }

    public void PlayPunched()
    {
        isPunchAllowed = false;
        animatorComponent.SetTrigger("punch");
        // Each punch starts its own delay. A second punch 0.2 s after the first is re-enabled by
        // the first coroutine 0.1 s later, not 0.3 s.
        StartCoroutine(Coroutine_DelayPunching());
    }
    #region coroutines
    System.Collections.IEnumerator Coroutine_DelayPunching()
    {
        yield return new WaitForSeconds(0.3f);
        isPunchAllowed = true;
        yield return null;
    }
    #endregion

    public void PlayAction()
    { animatorComponent.SetTrigger("action"); }

    public void PlayPresentFlight()
    { animatorComponent.SetTrigger("present"); }

    public void PlayPresentOpen()
    { animatorComponent.SetTrigger("opening"); }

    #region event functions
    public void OnMachineScream()
    {
        // Needs AudioController.instance to be assigned, otherwise this throws a
        // NullReferenceException; the same holds for the other audio callbacks.
        AudioController.instance.PlayGambleMachineVoice();
    }
    public void OnMachineScreamWhenOpens()
    { }
    public void OnOpeningDoor()
    { }
    public void OnTriggerPull()
    {
        AudioController.instance.PlayGamblingMachineProcessing();
    }
    public void OnStartShaking()
    { }
    public void OnShakingComplete()
    { }
    public void OnPresentDroped()
    {
        // Guards against an event field that was never assigned.
        if (onPresentDroped != null)
        {
            onPresentDroped.Invoke();
        }
    }
    public void OnPresentFlied()
    {
        if (onPresentFlied != null)
        {
            onPresentFlied.Invoke();
        }
    }
    public void OnPresentFlight()
    {
    }
    public void OnPresentOpen()
    {
        AudioController.instance.PlayGamblingPresentOpening();
    }
    public void OnGiftShowed()
    {
        if (onGiftShowed != null)
        {
            onGiftShowed.Invoke();
        }
    }
    #endregion
    #endregion
}
