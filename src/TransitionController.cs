using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Switches scenes: turns on the transition object, whose script calls OnTransitionFinished when
/// its fade or animation ends, and then loads the kept scene.
/// </summary>
public class TransitionController : MonoBehaviour
{
    public static TransitionController Instance;

    #region EXTERNAL REFERENCES
    public GameObject transitionObject;
    #endregion

    private Scenes sceneToLoad;

    #region ENGINE CALLS
    void Awake()
    {
        Instance = this;
    }
    #endregion

    #region PUBLIC METHODS
    public void SwitchScene(Scenes _scene)
    {
        sceneToLoad = _scene;
        transitionObject.SetActive(true);
    }

    public void OnTransitionFinished()
    {
        SceneManager.LoadScene(sceneToLoad.ToString());
    }
    #endregion
}
