using System;
using System.IO;
using System.Linq;
using CylaLin;
using UnityEngine;
using Xunit;

// The scripts keep static singletons, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts with no objects, a persistent data folder of its own and its own log. The
/// scene is the example's, wired as the example wires it.
/// </summary>
public abstract class SceneTest
{
    protected const float Frame = 1f / 60f;
    protected readonly StringWriter log = new StringWriter();

    protected SceneTest()
    {
        foreach (GameObject left in Host.Objects) UnityEngine.Object.DestroyImmediate(left);
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString()));
        Console.SetOut(log);
    }

    /// <summary>The example's scene and its first frame.</summary>
    protected static void Build()
    {
        ExampleScene.Build();
        Host.RunFrame(Frame);
    }

    protected static void Run(float seconds)
    {
        for (int frame = 0; frame < Math.Round(seconds / Frame); frame++) Host.RunFrame(Frame);
    }

    protected static GameObject Find(string name) { return Host.Objects.Single(o => o.name == name); }

    protected static T Find<T>(string name) { return Find(name).GetComponent<T>(); }

    protected static void SaveCoins(int coins)
    {
        Serializer.Serialize(coins, Application.persistentDataPath + "/" + CoinsStorage.filename);
    }

    protected int Logged(string line) { return log.ToString().Split(Environment.NewLine).Count(l => l.Contains(line)); }
}
