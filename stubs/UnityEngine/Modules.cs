// Stand-in for the Unity engine's UI, scene management and events modules, as the game's scripts
// call them.

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public Color color = new Color(1, 1, 1, 1);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    /// <summary>There are no scene files: loading a scene keeps and logs its name.</summary>
    public static class SceneManager
    {
        static Scene active;

        public static Scene GetActiveScene() { return active; }

        public static void LoadScene(string sceneName)
        {
            active.name = sceneName;
            Debug.Log("Scene loaded: " + sceneName);
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        UnityAction calls;

        public void AddListener(UnityAction call) { calls += call; }

        public void Invoke() { if (calls != null) calls(); }
    }
}
