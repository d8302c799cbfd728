using UnityEngine;

/// <summary>
/// Данный код запускает контроллер обучения. 
/// Методы отдельны для того, чтобы можно было добавить 
/// звук при прыжке или приземлении, а так же добавить анимацию внутрь самих методов.
/// </summary>
public class TutorialController : MonoBehaviour
{

    /// <summary>
    /// These only log for now and are kept as separate hooks for sound or animation.
    /// </summary>
    public void OnCharacterLands()
    {
        Debug.Log("Landing");
    }

    public void OnCharacterJumps()
    {
        Debug.Log("Jumping");
    }

}
