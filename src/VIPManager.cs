using BrivaVia;
using UnityEngine;

/// <summary>
/// The player's VIP level from the VIP-points currency against the points each level requires.
/// </summary>
public class VIPManager : MonoBehaviour
{
    // Points required for each VIP level, from level 0.
    private static readonly int[] requiredPoints = { 0, 100, 300, 600, 1000, 2000, 3500, 5000, 7500, 10000, 15000, 25000, 40000, 60000 };
    // Players from this VIP level on see no ads.
    private const int noAdsVIPLevel = 3;
    private const float bonusGemsPerVIPLevel = 0.05f;

    private static VIPManager instance;
    public static VIPManager Instance { get { return instance; } }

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

    public int VIP_MAX_LVL { get { return requiredPoints.Length - 1; } }

    public int VIPLevel
    {
        get
        {
            int points = Lantelin.Currency.VIP.Amount;
            int level = 0;
            while (level < VIP_MAX_LVL && points >= requiredPoints[level + 1])
            {
                level++;
            }
            return level;
        }
    }

    public int GetLevelRequiredPoints(int lvl)
    {
        return requiredPoints[Mathf.Clamp(lvl, 0, VIP_MAX_LVL)];
    }

    public int GetCurrentLevelRequiredPoints()
    {
        return GetLevelRequiredPoints(VIPLevel);
    }

    public int GetNextLevelRequiredPoints()
    {
        return GetLevelRequiredPoints(VIPLevel + 1);
    }

    /// <summary>
    /// Bought gems grow by 5% per VIP level.
    /// </summary>
    public float GetVIPBonusGemsMult()
    {
        return 1f + bonusGemsPerVIPLevel * VIPLevel;
    }

    public bool ShowingAd()
    {
        return VIPLevel < noAdsVIPLevel;
    }
}
