using Gambling;
using CylaLin;
using UnityEngine;

// объект - посредник между сценами, использовать, когда нужно передать данные
// используется для передачи состояния генератора между сценами

public class GameModeMessage : MonoBehaviour
{
    public static GameModeMessage instance;

    public GameMode currentGameMode;

    #region ENGINE CALLS
    void Awake()
    {
        Singleton();
    }
    #endregion

    #region LOCAL FUNCTIONS
    // Создание и запись информации в синглтон
    void Singleton()
    {
        // Only the first object survives scene loads; any later duplicate is destroyed at once.
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
        else { DestroyImmediate(this.gameObject); }
    }
    // Статический метод для создания объекта на сцене
    public static void Create(GameMode currentMode)
    {
        GameObject objectMessage = new GameObject();
        objectMessage.name = "GameModeMessage";
        objectMessage.AddComponent<GameModeMessage>();

        // Works because AddComponent runs Awake right away, which sets instance before this line.
        GameModeMessage.instance.currentGameMode = currentMode;
    }
    #endregion
}
