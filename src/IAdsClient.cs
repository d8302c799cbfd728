public delegate void AdsDelegate();

/// <summary>
/// An ad network's client, as AdsService drives it.
/// </summary>
public interface IAdsClient
{
    AdsDelegate eventOnRewardedVideoFinished { get; set; }
    AdsDelegate eventOnInterstitialLoaded { get; set; }
    AdsDelegate eventOnInterstitialClosed { get; set; }
    AdsDelegate eventOnRewardedVideoLoaded { get; set; }

    void Initialize();
    void ShowInterstitial();
    void ShowRewardedVideo();
    bool isInterstitialLoaded();
    bool isRewardedVideoLoaded();
}
