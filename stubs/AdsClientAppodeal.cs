// Stand-in for the ad network's client: no ad is fetched or drawn. It holds one interstitial and
// one rewarded video, "shows" one by logging it, calls the game's handlers and loads the next.
using UnityEngine;

public class AdsClientAppodeal : IAdsClient
{
    public AdsDelegate eventOnRewardedVideoFinished { get; set; }
    public AdsDelegate eventOnInterstitialLoaded { get; set; }
    public AdsDelegate eventOnInterstitialClosed { get; set; }
    public AdsDelegate eventOnRewardedVideoLoaded { get; set; }

    private bool interstitialLoaded;
    private bool rewardedVideoLoaded;

    public void Initialize()
    {
        LoadInterstitial();
        LoadRewardedVideo();
    }

    public bool isInterstitialLoaded() { return interstitialLoaded; }

    public bool isRewardedVideoLoaded() { return rewardedVideoLoaded; }

    public void ShowInterstitial()
    {
        if (!interstitialLoaded)
        {
            Debug.Log("Ads: no interstitial loaded");
            return;
        }
        interstitialLoaded = false;
        Debug.Log("Ads: interstitial shown and closed");
        // The closed handler runs at once, with no player action, and the next ad then counts as
        // loaded.
        if (eventOnInterstitialClosed != null) eventOnInterstitialClosed();
        LoadInterstitial();
    }

    public void ShowRewardedVideo()
    {
        if (!rewardedVideoLoaded)
        {
            Debug.Log("Ads: no rewarded video loaded");
            return;
        }
        rewardedVideoLoaded = false;
        Debug.Log("Ads: rewarded video shown to the end");
        if (eventOnRewardedVideoFinished != null) eventOnRewardedVideoFinished();
        LoadRewardedVideo();
    }

    private void LoadInterstitial()
    {
        interstitialLoaded = true;
        Debug.Log("Ads: interstitial loaded");
        if (eventOnInterstitialLoaded != null) eventOnInterstitialLoaded();
    }

    private void LoadRewardedVideo()
    {
        rewardedVideoLoaded = true;
        Debug.Log("Ads: rewarded video loaded");
        if (eventOnRewardedVideoLoaded != null) eventOnRewardedVideoLoaded();
    }
}
