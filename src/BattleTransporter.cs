/*
 * Keeps one object across scene loads that holds what a battle needs and what it produced. The
 * screen that starts a battle fills the setup properties and ReturnSceneName, and the battle scene
 * reads them. When the battle finishes, that scene writes the result properties and loads
 * ReturnSceneName. Clear resets every property and runs once when the object wakes, so a new
 * transporter starts empty.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

/// <summary>
/// Carries a battle's setup from the screen that starts it into the battle scene, and the battle's
/// result back to the scene named by ReturnSceneName. Kept across scenes.
/// </summary>
public class BattleTransporter : MonoBehaviour
{
    private static BattleTransporter instance;
    public static BattleTransporter Instance { get { return instance; } }

    void Awake()
    {
        // A later instance replaces the stored one; OnDestroy only clears the reference while it
        // still points here.
        instance = this;
        DontDestroyOnLoad(gameObject);
        Clear();
    }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }

    // Where the battle returns to
    public string ReturnSceneName { get; set; }
    public bool ReturnToBountyHunter { get; set; }
    public bool ReturnToCampaignQuest { get; set; }
    public bool ReturnToRaid { get; set; }

    // The setup
    public bool AllowLastStand { get; set; }
    public DIFFICULTY Difficulty { get; set; }
    /// <summary>
    /// The revive rebuilds the player's slots from this list in order, filling battle slots first,
    /// then backups, and ignoring cards beyond the slots available.
    /// </summary>
    public List<CardDefinition> PlayerBuild { get; set; }
    public List<CardDefinition> EnemyBuild { get; set; }
    public ObscuredInt QuestNumber { get; set; }
    public ObscuredInt LevelNumber { get; set; }
    public Google2u.LevelRewards.rowIds LevelReward { get; set; }
    public string RaidWarlordID { get; set; }
    public bool RaidHasShield { get; set; }
    public ObscuredInt RaidWinRubies { get; set; }
    public ObscuredInt RaidLoseRubies { get; set; }
    public int RewardGold { get; set; }
    public int RewardGems { get; set; }
    public int RewardDust { get; set; }
    public int RewardXP { get; set; }
    public int RewardTokens { get; set; }
    public int RewardCardRare { get; set; }
    public int RewardCardEpic { get; set; }
    public int RewardCardLegendary { get; set; }

    // The result
    public bool BattleFoughtCurrently { get; set; }
    /// <summary>
    /// Set by BattleManager, together with BattleFoughtCurrently, ExtraAdsViewedInBattle and
    /// ExtraGemsSpentInBattle, just before it loads the return scene.
    /// </summary>
    public bool BattleWon { get; set; }
    /// <summary>
    /// The battle scene's start also resets this to zero, so the count covers only the battle being
    /// fought.
    /// </summary>
    public int PlayerCardsKilled { get; set; }
    public int ExtraAdsViewedInBattle { get; set; }
    public int ExtraGemsSpentInBattle { get; set; }

    /// <summary>
    /// Forgets the last battle: its setup and its result.
    /// </summary>
    public void Clear()
    {
        ReturnSceneName = string.Empty;
        ReturnToBountyHunter = false;
        ReturnToCampaignQuest = false;
        ReturnToRaid = false;
        AllowLastStand = false;
        Difficulty = DIFFICULTY.NORMAL;
        // Fresh lists replace the old ones rather than emptying them, so a list a caller still
        // holds keeps its cards.
        PlayerBuild = new List<CardDefinition>();
        EnemyBuild = new List<CardDefinition>();
        QuestNumber = 0;
        LevelNumber = 0;
        // The level reward resets to the first level's normal-difficulty row.
        LevelReward = Google2u.LevelRewards.rowIds.LEVEL_1_1_NORMAL;
        RaidWarlordID = string.Empty;
        RaidHasShield = false;
        RaidWinRubies = 0;
        RaidLoseRubies = 0;
        RewardGold = 0;
        RewardGems = 0;
        RewardDust = 0;
        RewardXP = 0;
        RewardTokens = 0;
        RewardCardRare = 0;
        RewardCardEpic = 0;
        RewardCardLegendary = 0;
        BattleFoughtCurrently = false;
        BattleWon = false;
        PlayerCardsKilled = 0;
        ExtraAdsViewedInBattle = 0;
        ExtraGemsSpentInBattle = 0;
    }
}
