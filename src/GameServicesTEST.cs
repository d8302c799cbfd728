/*
 * Start creates the game service, registers a connection callback and sets a status label from the
 * current state. Public handlers connect or report an existing connection, post a score parsed
 * from a text field to one fixed leaderboard, open that leaderboard or a store page, or load
 * another scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameServicesTEST : MonoBehaviour
{
    public Text status;
    public Text valueText;

    private static string leaderboardId = "leaderboard_highscore";

    private void Start()
    {
        GameService.Create();

        // Registering the callback before the check lets the label switch to Connected if the
        // connection completes later.
        GameService.instance.SetHandleOnConnected(OnPlayerConnected);
        CheckConnected();
    }

    #region [connections]

    private void CheckConnected()
    {
        // Эта штука проверяет состояния,ну этоподключение к сервисам
        if (GameService.instance.IsConnected())
        {
            SetConnectedStatusLabel();
        }
        else
        {
            SetDisconnectedStatusLabel();
        }
    }

    private void SetDefaultStatusLabel()
    {
        status.text = "Status: Disconnected";
    }

    private void SetConnectedStatusLabel()
    {
        status.text = "Status: Connected";
    }

    private void SetDisconnectedStatusLabel()
    {
        status.text = "Status: Disconnected";
    }

    #endregion

    public void OpenPage()
    {
        AndroidNativeUtility.OpenAppRatingPage("https://play.google.com/store/apps/details?id=com.examplestudio.game");
    }

    public void OnConnect()
    {
        // Only this handler guards against a missing service instance.
        if (GameService.instance != null)
        {
            if (GameService.instance.IsConnected())
            {
                AndroidMessage.Create("Game Service", "You are already connected");
            }
            else
            {
                GameService.instance.Connect();
            }
        }
    }

    public void OnSendScore()
    {
        int result = 0;
        // TryParse leaves result at 0 on invalid text, so a field holding "abc" posts a score of
        // 0.
        int.TryParse(valueText.text, out result);

        GameService.instance.PostScores(leaderboardId, result);
    }

    public void OnLeaderboard()
    {
        GameService.instance.OpenLeaderboardByID(leaderboardId);
    }

    public void OnAds()
    {

        SceneManager.LoadScene("ads test scene");
    }

    private void OnPlayerConnected()
    {
        SetConnectedStatusLabel();
    }
}
