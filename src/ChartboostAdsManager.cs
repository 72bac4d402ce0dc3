/*
 * Shows an interstitial at a named location after campaign, bounty hunter or raid battles. This
 * happens only when VIPManager reports that the player sees ads and the SDK reports an
 * interstitial for that location. One instance survives scene loads.
 */
using ChartboostSDK;
using UnityEngine;

/// <summary>
/// Interstitials through Chartboost after battles, for players who see ads (VIPManager). Kept
/// across scenes.
/// </summary>
public class ChartboostAdsManager : MonoBehaviour
{
    private static ChartboostAdsManager instance;
    public static ChartboostAdsManager Instance { get { return instance; } }

    void Awake()
    {
        // The last instance to wake becomes Instance. OnDestroy clears the field only if it still
        // holds this object.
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

    public void TryShowAfterCampaignBattleAd()
    {
        TryShow("AfterCampaignBattle");
    }

    public void TryShowAfterBountyHunterBattleAd()
    {
        TryShow("AfterBountyHunterBattle");
    }

    public void TryShowAfterRaidBattleAd()
    {
        TryShow("AfterRaidBattle");
    }

    private void TryShow(string locationName)
    {
        CBLocation location = CBLocation.locationFromName(locationName);
        // If either check fails, nothing is shown and nothing else is done; the call is simply
        // skipped for that battle.
        if (VIPManager.Instance.ShowingAd() && Chartboost.hasInterstitial(location))
        {
            Chartboost.showInterstitial(location);
        }
    }
}
