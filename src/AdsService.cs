/*
 * Keeps one ad client alive for the whole app and gives the game a single place to show
 * interstitial and rewarded video ads, check whether they are loaded, and attach callbacks. Create
 * builds the hosting GameObject on demand, and Awake then either claims the static instance and
 * builds the client or destroys the duplicate. Every show, query and handler call checks the
 * client first, so calls on an object that never built one do nothing beyond a log line or a
 * false.
 */
using System;
using UnityEngine;

public class AdsService : MonoBehaviour
{

    /// <summary>
    /// Set by the first AdsService to run Awake and kept across scene loads; callers reach the
    /// service through it.
    /// </summary>
    public static AdsService instance;

    /// <summary>
    /// Stays null on any duplicate that Singleton destroys, which is why every public method checks
    /// it.
    /// </summary>
    private IAdsClient client;

    private void Awake()
    {
        // Singleton runs before InitializeClient, so a duplicate is destroyed and builds no
        // second ad client.
        Singleton();
        if (instance == this)
        {
            InitializeClient();
        }
    }

    private void Singleton()
    {
        if (instance == null)
        {
            instance = this;
            // Keeps the ad host, and so the initialized client, alive when scenes change.
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            DestroyImmediate(gameObject);
        }
    }

    private void InitializeClient()
    {
        // The only place the concrete client type is chosen; swapping ad networks means changing
        // this line.
        client = new AdsClientAppodeal();
        client.Initialize();
    }

    public void ShowInterstitial()
    {
        if (client != null)
        {
            client.ShowInterstitial();
        }
        else
        {
            Debug.Log("Ads error: Ads Client is null");
        }
    }

    public void ShowRewardedVideo()
    {
        if (client != null)
        {
            client.ShowRewardedVideo();
        }
        else
        {
            Debug.Log("Ads error: Ads Client is null");
        }
    }

    public bool IsInterstitialLoaded()
    {
        // Short-circuits on a null client, so this returns false rather than throwing.
        return client != null && client.isInterstitialLoaded();
    }

    public bool IsRewardedVideoLoaded()
    {
        return client != null && client.isRewardedVideoLoaded();
    }

    public static void Create()
    {
        if (instance == null)
        {
            GameObject gameObject = new GameObject();
            // AddComponent runs Awake on this active object at once, so instance is set before
            // Create returns.
            gameObject.AddComponent<AdsService>();
            gameObject.name = "Ads";
        }
    }

    public void SetHandleOnRewardedVideoFinished(AdsDelegate _delegate)
    {
        // Without a client the handler is dropped silently, so handlers only take effect once the
        // client exists.
        if (client != null)
        {
            client.eventOnRewardedVideoFinished = _delegate;
        }
    }

    public void SetHandleOnInterstitialLoaded(AdsDelegate _delegate)
    {
        if (client != null)
        {
            client.eventOnInterstitialLoaded = _delegate;
        }
    }

    public void SetHandleOnInterstitialClosed(AdsDelegate _delegate)
    {
        if (client != null)
        {
            client.eventOnInterstitialClosed = _delegate;
        }
    }

    public void SetHandleOnRewardedVideoLoaded(AdsDelegate _delegate)
    {
        if (client != null)
        {
            client.eventOnRewardedVideoLoaded = _delegate;
        }
    }
}
