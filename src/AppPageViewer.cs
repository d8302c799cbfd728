/*
 * Opens fixed store pages for two apps through the native Android helper, each from a static
 * method that needs no instance.
 */
using UnityEngine;

public class AppPageViewer : MonoBehaviour
{

    public static void OpenRushFightAppPage()
    {
        AndroidNativeUtility.OpenAppRatingPage("https://play.google.com/store/apps/details?id=com.examplestudio.rushfight");
    }

    public static void OpenFlippyHillsAppPage()
    {
        AndroidNativeUtility.OpenAppRatingPage("https://play.google.com/store/apps/details?id=com.CylaLin.FlippyHills");
    }
}
