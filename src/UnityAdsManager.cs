using System;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Rewarded videos through Unity Ads, kept across scenes.
/// </summary>
public class UnityAdsManager : MonoBehaviour
{
    private static UnityAdsManager instance;
    public static UnityAdsManager Instance { get { return instance; } }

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
        return Advertisement.IsReady();
    }

    public void ShowAd(Action<ShowResult> onDone)
    {
        Advertisement.Show(new ShowOptions { resultCallback = onDone });
    }
}
