using System;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Rewarded videos through Unity Ads. Kept across scenes.
/// </summary>
public class UnityAdsManager : MonoBehaviour
{
    private static UnityAdsManager instance;
    public static UnityAdsManager Instance { get { return instance; } }

    public string placementId = "rewardedVideo";

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }

    public bool IsAdReady()
    {
        return Advertisement.IsReady(placementId);
    }

    /// <summary>
    /// Plays a rewarded video; the callback gets how it ended.
    /// </summary>
    public void ShowAd(Action<ShowResult> callback)
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = callback;
        Advertisement.Show(placementId, options);
    }
}
