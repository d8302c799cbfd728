using UnityEngine;

/// <summary>
/// The list of characters; one object kept across scene loads.
/// </summary>
public class CharactersList : MonoBehaviour
{
    public static CharactersList instance;

    #region ENGINE CALLS
    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(this.gameObject);
    }
    #endregion
}
