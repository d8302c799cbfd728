/*
 * OnFinished tells the TransitionController singleton that the transition has ended.
 */
using UnityEngine;

public class SimpleCanvasTransition : MonoBehaviour {

    public void OnFinished()
    {
        TransitionController.Instance.OnTransitionFinished();
    }
}
