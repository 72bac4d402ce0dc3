/*
 * Dialog for one campaign level that picks a difficulty, shows its rewards and starts the battle.
 * Show stores quest, level and enemy deck, then unlocks and preselects the hardest difficulty
 * allowed by the saved stars. Each difficulty choice recomputes the rewards from a LevelRewards
 * row keyed by quest, level and difficulty. BattleTapped spends food, loads the settings into
 * BattleTransporter and switches to the Battle scene, so Show must run before any other call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using I2.Loc;
using static BrivaVia.Lantelin;
using UnityEngine.Analytics;

public class LevelEntry : MonoBehaviour
{
    public GameObject panel;
    public Text titleText;

    public Transform difficultySelection;
    public Button difficultyButton_Normal;
    public Button difficultyButton_Nightmare;
    public Button difficultyButton_Hell;
    public Text difficultyDescription;

    public GameObject notRewardedGO;
    public GameObject alreadyRewardedGO;
    public LevelRewards levelRewards;

    public Text battlePriceText;
    /// <summary>
    /// Food cost of one battle; BattleTapped reads it into a plain int before comparing and
    /// subtracting.
    /// </summary>
    public ObscuredInt battlePrice = 3;
    public Button battleButton;

    //private
    private DIFFICULTY difficulty;
    private ObscuredInt quest, level;
    /// <summary>
    /// Kept by reference and handed to the battle as the same list instance.
    /// </summary>
    private List<CardDefinition> enemyDeck;

    public void Show(int quest, int level, List<CardDefinition> enemyDeck)
    {
        this.quest = quest;
        this.level = level;
        this.enemyDeck = enemyDeck;

        string title = ScriptLocalization.SP_Main_LevelEntry.Title.Replace("{QUEST}", "" + quest);
        title = title.Replace("{LEVEL}", "" + level);
        titleText.text = title;

        // Levels are one-based, so level n reads stars[n - 1]; the star count also marks the
        // hardest difficulty already won.
        int[] stars = PlayFabMaster.Instance.GetCampaignStars(quest);
        int levelStars = stars[level - 1];

        // Each star unlocks the next difficulty: 0 stars allow only Normal, 1 adds Nightmare, 2 or
        // more add Hell.
        difficultyButton_Normal.interactable = levelStars >= 0;
        difficultyButton_Nightmare.interactable = levelStars >= 1;
        difficultyButton_Hell.interactable = levelStars >= 2;

        // Preselects the hardest unlocked difficulty; with 1 star that is Nightmare, which does
        // not count as won yet, so full rewards show.
        if (levelStars >= 2)
            ChooseDifficulty_Hell();
        else if (levelStars >= 1)
            ChooseDifficulty_Nightmare();
        else
            ChooseDifficulty_Normal();

        battlePriceText.text = "" + battlePrice;

        panel.SetActive(true);
    }

    public void Hide()
    {
        panel.SetActive(false);
    }

    public void ChooseDifficulty_Normal()
    {
        difficulty = DIFFICULTY.NORMAL;
        difficultyDescription.text = ScriptLocalization.SP_Main_LevelEntry.NormalDesc;
        MoveDifficultyRim(difficultyButton_Normal.transform);
        RefreshRewards();
    }

    public void ChooseDifficulty_Nightmare()
    {
        difficulty = DIFFICULTY.NIGHTMARE;
        difficultyDescription.text = ScriptLocalization.SP_Main_LevelEntry.NightmareDesc;
        MoveDifficultyRim(difficultyButton_Nightmare.transform);
        RefreshRewards();
    }

    public void ChooseDifficulty_Hell()
    {
        difficulty = DIFFICULTY.HELL;
        difficultyDescription.text = ScriptLocalization.SP_Main_LevelEntry.HellDesc;
        MoveDifficultyRim(difficultyButton_Hell.transform);
        RefreshRewards();
    }

    /// <summary>
    /// Moves the highlight to the chosen button in x and y while keeping its own z.
    /// </summary>
    private void MoveDifficultyRim(Transform buttonTr)
    {
        difficultySelection.position = new Vector3(buttonTr.position.x, buttonTr.position.y, difficultySelection.position.z);
    }

    private void RefreshRewards()
    {
        // For a difficulty already won, the card, token, gems and tribute bonus are dropped, and
        // gold, dust and XP are scaled down.
        bool alreadyWon = HasAlreadyWonDifficulty(difficulty, quest, level);
        notRewardedGO.SetActive(!alreadyWon);
        alreadyRewardedGO.SetActive(alreadyWon);

        // Enum.Parse in GetLevelRewardRowID throws if no row ID matches this quest, level and
        // difficulty.
        Google2u.LevelRewardsRow rewardRow = Google2u.LevelRewards.Instance.GetRow(GetLevelRewardRowID());

        // Card
        if (String.IsNullOrEmpty(rewardRow._CardReward) || "NONE".Equals(rewardRow._CardReward) || alreadyWon)
        {
            levelRewards.RewardCard = false;
        }
        else
        {
            // A name that is not a CARD_RARITY member makes Enum.Parse throw.
            levelRewards.CardRarity = (CARD_RARITY) Enum.Parse(typeof(CARD_RARITY), rewardRow._CardReward);
            levelRewards.RewardCard = true;
        }

        // Token 
        levelRewards.RewardToken = rewardRow._TokenReward && !alreadyWon;

        // Gold
        levelRewards.RewardGold = rewardRow._GoldReward > 0;
        // Repeat wins get the table value times alreadyRewardedRewardMult, rounded and capped at
        // 3000; a multiplier of 0.5 on 10000 gold gives 5000, shown as 3000.
        levelRewards.GoldAmount  = alreadyWon ? Mathf.Min(Mathf.RoundToInt(rewardRow._GoldReward * CampaignQuest.alreadyRewardedRewardMult), 3000) : rewardRow._GoldReward;

        // Gems
        levelRewards.RewardGems = rewardRow._GemsReward > 0 && !alreadyWon;
        // The amount is set even while the gems entry is hidden.
        levelRewards.GemsAmount = rewardRow._GemsReward;

        // Dust
        levelRewards.RewardDust = rewardRow._DustReward > 0;
        // Same scaling as gold, capped at 30.
        levelRewards.DustAmount = alreadyWon ? Mathf.Min(Mathf.RoundToInt(rewardRow._DustReward * CampaignQuest.alreadyRewardedRewardMult), 30) : rewardRow._DustReward;

        // XP
        levelRewards.RewardXP = rewardRow._XPReward > 0;
        // Same scaling again, capped at 200.
        levelRewards.XpAmount = alreadyWon ? Mathf.Min(Mathf.RoundToInt(rewardRow._XPReward * CampaignQuest.alreadyRewardedRewardMult), 200) : rewardRow._XPReward;

        // Tribute Bonus
        levelRewards.TributeBonusGold = alreadyWon ? 0 : rewardRow._TributeBonusGold;
        levelRewards.TributeBonusXP = alreadyWon ? 0 : rewardRow._TributeBonusXP;

        levelRewards.Refresh();
    }

    private bool HasAlreadyWonDifficulty(DIFFICULTY difficulty, int quest, int level)
    {
        int[] stars = PlayFabMaster.Instance.GetCampaignStars(quest);
        int levelStars = stars[level - 1];

        // Won means the stars went past this difficulty: Normal needs 1, Nightmare 2, Hell 3, so a
        // level with 2 stars counts as won on Nightmare but not on Hell.
        if (difficulty == DIFFICULTY.NORMAL)
            return levelStars >= 1;
        else if (difficulty == DIFFICULTY.NIGHTMARE)
            return levelStars >= 2;
        else if (difficulty == DIFFICULTY.HELL)
            return levelStars >= 3;
        else
        {
            Debug.LogWarning("Uknown DIFFICULTY: " + difficulty);
            return false;
        }
    }

    public void BattleTapped()
    {
        int price = battlePrice;
        // When food is short nothing is spent and the shop screen opens instead.
        if (Currency.Food.Amount >= price)
        {
            // Food is taken before the scene loads, and the transporter fields set below carry the
            // quest, level, difficulty, reward row and both decks into the Battle scene.
            Currency.Food.Amount -= price;

            BattleTransporter.Instance.ReturnSceneName = "SinglePlayer";
            BattleTransporter.Instance.ReturnToCampaignQuest = true;

            BattleTransporter.Instance.QuestNumber = quest;
            BattleTransporter.Instance.LevelNumber = level;

            BattleTransporter.Instance.Difficulty = difficulty;

            BattleTransporter.Instance.LevelReward = GetLevelRewardRowID();

            // Player build
            BattleTransporter.Instance.PlayerBuild = new List<CardDefinition>(PlayerCards.Instance.CardBuild);

            // Enemy build
            BattleTransporter.Instance.EnemyBuild = enemyDeck;

            // Special aditional start
            BattleTransporter.Instance.AllowLastStand = true;

            Analytics.CustomEvent("BattleStarted", new Dictionary<string, object> { { "BattleType", "Campaign" }, { "PlayerLevel", PlayFabMaster.Instance.PlayerLevel } });
            SceneManager.LoadScene("Battle");
        }
        else
        {
            ImmortalUI.Instance.stuffShopScreen.Show();
        }
    }

    private Google2u.LevelRewards.rowIds GetLevelRewardRowID()
    {
        // Builds the row name: quest 2, level 5 on DIFFICULTY.HELL gives "LEVEL_2_5_HELL".
        string rowId = "LEVEL_" + quest + "_" + level + "_" + difficulty;

        return (Google2u.LevelRewards.rowIds)(Enum.Parse(typeof(Google2u.LevelRewards.rowIds), rowId));
    }
}
