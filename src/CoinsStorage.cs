using UnityEngine;
using CylaLin;

/// <summary>
/// The player's coins, as saved in the persistent data folder; one object kept across scene loads.
/// </summary>
public class CoinsStorage : MonoBehaviour
{
    public static CoinsStorage instance;

    public static string filename = "coins";

    #region ENGINE CALLS
    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(this.gameObject);
    }
    #endregion

    #region PUBLIC METHODS
    /// <summary>
    /// Does nothing if the storage already exists.
    /// </summary>
    public static void Create()
    {
        if (instance == null)
        {
            GameObject storage = new GameObject("Coins storage");
            storage.AddComponent<CoinsStorage>();
        }
    }

    /// <summary>
    /// 0 when no coins are saved.
    /// </summary>
    public int GetCoins()
    {
        return Serializer.Deserialize<int>(Application.persistentDataPath + '/' + filename);
    }
    #endregion
}
