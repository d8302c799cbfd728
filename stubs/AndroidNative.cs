// Stand-in for the Android native plug-in: there is no device here, so the page it would open and
// the dialog it would show are logged.
using UnityEngine;

public static class AndroidNativeUtility
{
    public static void OpenAppRatingPage(string url)
    {
        Debug.Log("Android: open " + url);
    }
}

public static class AndroidMessage
{
    public static void Create(string title, string message)
    {
        Debug.Log("Android dialog: " + title + ": " + message);
    }
}
