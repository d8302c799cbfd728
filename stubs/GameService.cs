// Stand-in for the game services (sign-in and leaderboards): signing in always succeeds, and each
// leaderboard keeps its posted scores in memory and logs them, best first, when opened.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GameService : MonoBehaviour
{
    public static GameService instance;

    private bool connected;
    private Action onConnected;
    private readonly Dictionary<string, List<int>> leaderboards = new Dictionary<string, List<int>>();

    /// <summary>
    /// Does nothing if the service already exists.
    /// </summary>
    public static void Create()
    {
        if (instance == null)
        {
            instance = new GameObject("GameService").AddComponent<GameService>();
        }
    }

    public void SetHandleOnConnected(Action handler) { onConnected = handler; }

    public bool IsConnected() { return connected; }

    public void Connect()
    {
        connected = true;
        Debug.Log("GameService: signed in");
        if (onConnected != null) onConnected();
    }

    public void PostScores(string leaderboardId, int score)
    {
        if (!leaderboards.ContainsKey(leaderboardId)) leaderboards[leaderboardId] = new List<int>();
        leaderboards[leaderboardId].Add(score);
        Debug.Log("GameService: score " + score + " posted to " + leaderboardId);
    }

    public void OpenLeaderboardByID(string leaderboardId)
    {
        List<int> scores;
        leaderboards.TryGetValue(leaderboardId, out scores);
        Debug.Log("GameService: " + leaderboardId + ": " + string.Join(", ", (scores ?? new List<int>()).OrderByDescending(s => s)));
    }
}
