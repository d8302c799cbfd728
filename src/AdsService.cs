using System;
using UnityEngine;

public class AdsService : MonoBehaviour
{

    public static AdsService instance;

    private IAdsClient client;

    private void Awake()
    {
        // Singleton runs before InitializeClient, so a duplicate is destroyed and builds no
        // second ad client.
        this.Singleton();
        if (AdsService.instance == this)
        {
            this.InitializeClient();
        }
    }

    private void Singleton()
    {
        if (AdsService.instance == null)
        {
            AdsService.instance = this;
            UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
        }
        else
        {
            // A second instance destroys its own object at once, so only the first AdsService
            // survives scene loads.
            UnityEngine.Object.DestroyImmediate(base.gameObject);
        }
    }

    private void InitializeClient()
    {
        this.client = new AdsClientAppodeal();
        this.client.Initialize();
    }

    public void ShowInterstitial()
    {
        if (this.client != null)
        {
            this.client.ShowInterstitial();
        }
        else
        {
            UnityEngine.Debug.Log("Ads error: Ads Client is null");
        }
    }

    public void ShowRewardedVideo()
    {
        if (this.client != null)
        {
            this.client.ShowRewardedVideo();
        }
        else
        {
            UnityEngine.Debug.Log("Ads error: Ads Client is null");
        }
    }

    /// <summary>
    /// Reports false rather than failing when no client exists.
    /// </summary>
    public bool IsInterstitialLoaded()
    {
        return this.client != null && this.client.isInterstitialLoaded();
    }

    public bool IsRewardedVideoLoaded()
    {
        return this.client != null && this.client.isRewardedVideoLoaded();
    }

    /// <summary>
    /// Adding the component runs Awake, which registers the instance and initializes the client;
    /// does nothing if one already exists.
    /// </summary>
    public static void Create()
    {
        if (AdsService.instance == null)
        {
            GameObject gameObject = new GameObject();
            gameObject.AddComponent<AdsService>();
            gameObject.name = "Ads";
        }
    }

    /// <summary>
    /// Handlers are stored on the client, replacing any earlier one; with no client the handler is
    /// silently dropped.
    /// </summary>
    public void SetHandleOnRewardedVideoFinished(AdsDelegate _delegate)
    {
        if (this.client != null)
        {
            this.client.eventOnRewardedVideoFinished = _delegate;
        }
    }

    public void SetHandleOnInterstitialLoaded(AdsDelegate _delegate)
    {
        if (this.client != null)
        {
            this.client.eventOnInterstitialLoaded = _delegate;
        }
    }

    public void SetHandleOnInterstitialClosed(AdsDelegate _delegate)
    {
        if (this.client != null)
        {
            this.client.eventOnInterstitialClosed = _delegate;
        }
    }

    public void SetHandleOnRewardedVideoLoaded(AdsDelegate _delegate)
    {
        if (this.client != null)
        {
            this.client.eventOnRewardedVideoLoaded = _delegate;
        }
    }
}
