/*
 * Drives the ads ribbon with key presses and single frames on the scene that the constructor
 * rebuilds for every test. It checks when the panel and its two buttons appear, where they land,
 * and that hiding cancels a show that is still waiting. It also checks that the ads service stays
 * one instance whose show calls reach the handlers, and that the store page call is logged.
 */
using UnityEngine;
using Xunit;

public class AdsTests : SceneTest
{
    public AdsTests() { Build(); }

    [Fact]
    public void RibbonShowsNoAdsThenVideoAndHides()
    {
        GameObject panel = Find("AdsPanel"), noAds = Find("NoAdsButton"), video = Find("VideoButton");
        Assert.False(panel.activeSelf || noAds.activeSelf || video.activeSelf);

        // Key 3 asks for both buttons: the panel turns on within one frame, and then each button
        // appears after a further 0.2 s (12 frames).
        Host.PressKey(KeyCode.Alpha3);
        Host.RunFrame(Frame);
        Assert.True(panel.activeSelf);
        Assert.False(noAds.activeSelf);
        Run(0.2f);
        Assert.True(noAds.activeSelf);
        // With two buttons, no-ads takes the left point and video takes the right.
        Assert.Equal(Find("LeftAdsPoint").transform.position, noAds.transform.position);
        Assert.False(video.activeSelf);
        Run(0.2f);
        Assert.True(video.activeSelf);
        Assert.Equal(Find("RightAdsPoint").transform.position, video.transform.position);

        Host.PressKey(KeyCode.Space);
        Host.RunFrame(Frame);
        Assert.False(panel.activeSelf || noAds.activeSelf || video.activeSelf);
        // Hiding does not unhook the handler, so calling it directly still logs once.
        Find<AdsRibbon>("AdsRibbon").OnNoAds();
        Assert.Equal(1, Logged("Ads Ribon On NOADS"));
    }

    [Fact]
    public void OneButtonGoesToTheMiddle()
    {
        // Key 1 shows only no-ads, which sits at the middle point once 0.25 s (15 frames) have
        // passed.
        Host.PressKey(KeyCode.Alpha1);
        Run(0.25f);
        Assert.True(Find("NoAdsButton").activeSelf);
        Assert.Equal(Find("MiddleAdsPoint").transform.position, Find("NoAdsButton").transform.position);
        Assert.False(Find("VideoButton").activeSelf);
    }

    [Fact]
    public void HideStopsAShowStillWaiting()
    {
        // Two shows are requested one frame apart, and Hide comes before either delay ends, so
        // nothing may appear even after 30 more frames.
        Host.PressKey(KeyCode.Alpha2);
        Host.RunFrame(Frame);
        Host.PressKey(KeyCode.Alpha1);
        Host.RunFrame(Frame);
        Find<AdsRibbon>("AdsRibbon").Hide();
        Run(0.5f);
        Assert.False(Find("AdsPanel").activeSelf || Find("VideoButton").activeSelf || Find("NoAdsButton").activeSelf);
    }

    [Fact]
    public void AdsServiceIsOneAndItsClientCallsTheHandlers()
    {
        AdsService service = AdsService.instance;
        // After Build the service already exists, so neither Create nor a second component may
        // replace it or leave a second object holding one.
        AdsService.Create();
        new GameObject("Ads of another scene").AddComponent<AdsService>();
        Assert.Same(service, AdsService.instance);
        Assert.Single(Host.Objects, o => o.GetComponent<AdsService>() != null);
        Assert.Equal(1, Logged("Ads: interstitial loaded"));

        int closed = 0, finished = 0, loaded = 0;
        service.SetHandleOnInterstitialClosed(() => closed++);
        service.SetHandleOnRewardedVideoFinished(() => finished++);
        service.SetHandleOnRewardedVideoLoaded(() => loaded++);
        // Both ads report loaded, so each show runs at once and every handler counts exactly one
        // call.
        Assert.True(service.IsInterstitialLoaded() && service.IsRewardedVideoLoaded());
        service.ShowInterstitial();
        service.ShowRewardedVideo();
        Assert.Equal((1, 1, 1), (closed, finished, loaded));
    }

    [Fact]
    public void StorePageReachesTheAndroidPlugin()
    {
        // The plugin call is observed only through its logged open line.
        AppPageViewer.OpenRushFightAppPage();
        Assert.Equal(1, Logged("open https://play.google.com/store/apps/details?id=com.examplestudio.rushfight"));
    }
}
