/*
 * Shows one campaign quest's level map and, when the scene is entered right after a campaign
 * battle, pays out that battle's result first. Show calls ResolveBattle before it reads star
 * counts, so stars just earned already open the next level and the chest. ResolveBattle reads the
 * fought battle from BattleTransporter and compares the stars the chosen difficulty gives with the
 * stars already stored in PlayFabMaster. Full rewards go out only when the new count is higher;
 * otherwise reduced gold, dust and XP are paid. BattleTransporter is cleared at the end whether or
 * not a battle was pending.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using BrivaVia;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class CampaignQuest : MonoBehaviour
{
    /// <summary>
    /// Scales gold, dust and XP when a win earns no new stars; after scaling, gold is capped at
    /// 3000, dust at 30 and XP at 200. For example 1000 gold becomes 330, while 12000 gold becomes
    /// 3960 and is then capped to 3000.
    /// </summary>
    public static float alreadyRewardedRewardMult = 0.33f;

    public GameObject panel;
    public BackgroundChanger backgroundChanger;

    public QuestLevelButton[] levels;
    public QuestChest questChest;

    int questNumber;
    public int QuestNumber
    {
        get
        {
            return questNumber;
        }
        set { questNumber = value; }
    }

    public void Show()
    {
        backgroundChanger.Apply();
        // Must run before the loop: it may store new stars, and the loop and the chest state below
        // read them back from PlayFabMaster.
        ResolveBattle();

        for(int i = 0; i < levels.Length; i++)
        {
            levels[i].QuestNumber = QuestNumber;
            // LevelNumber is one-based for display and for the battle, while i is the zero-based
            // index into the star array.
            levels[i].LevelNumber = i+1;
            levels[i].Opened = IsLevelOpened(i);
            levels[i].Stars = GetStarCount(i);
            // Marks the next level to play: open but with no stars yet.
            levels[i].CurrentLevel = levels[i].Opened && levels[i].Stars == 0;

            levels[i].Refresh();
        }

        // The chest opens once the last level has at least one star; the star array needs an entry
        // for each level button.
        questChest.Opened = PlayFabMaster.Instance.GetCampaignStars(QuestNumber)[levels.Length-1] > 0;
        questChest.Claimed = PlayFabMaster.Instance.IsQuestChestClaimed(QuestNumber);
        questChest.QuestNumber = QuestNumber;

        questChest.Refresh();

        panel.SetActive(true);
    }

    public void Hide()
    {
        panel.SetActive(false);
    }

    private void ResolveBattle()
    {
        // Only set when this scene is entered from a campaign battle; otherwise only the Clear at
        // the end runs.
        if (BattleTransporter.Instance.BattleFoughtCurrently)
        {
            if (BattleWonWithinDifficulty())
            {
                // LevelNumber is one-based, so subtracting 1 gives the star array index.
                int prevStars = GetStarCount((int)BattleTransporter.Instance.LevelNumber - 1);
                int nextStars = GetStarsForDifficulty();
                // True when the win gives no more stars than the level already has, e.g. a level
                // won on NIGHTMARE (2 stars) and replayed on NORMAL (1 star). Replaying it on HELL
                // (3 stars) is not already rewarded, stores 3 stars and pays in full.
                bool alreadyRewarded = nextStars <= prevStars;

                if (!alreadyRewarded)
                {
                    PlayFabMaster.Instance.UpdateCampaignStars(QuestNumber, (int)BattleTransporter.Instance.LevelNumber - 1, nextStars);

                    // finished quest?
                    if (prevStars == 0 && (int)BattleTransporter.Instance.LevelNumber == levels.Length)
                    {
                        WorldLoggerDWL.Instance.Log_FinishedQuest(QuestNumber);
                    }

                    // Fires only for a first win on NORMAL; a first win on NIGHTMARE or HELL gives
                    // 2 or 3 stars and skips this event.
                    if (prevStars == 0 && nextStars == 1)
                    {
                        Analytics.CustomEvent("LevelBeaten", new Dictionary<string, object>
                        {
                            { "Quest", QuestNumber },
                            { "Level", (int)BattleTransporter.Instance.LevelNumber }
                        });
                    }
                }

                // The reward row is looked up by the transporter's LevelReward key, not by the
                // level number.
                var levelData = Google2u.LevelRewards.Instance.GetRow(BattleTransporter.Instance.LevelReward);

                // Empty and "NONE" mean no card; any other text must be a CARD_RARITY name, since
                // Enum.Parse throws on an unknown name.
                if (!string.IsNullOrEmpty(levelData._CardReward) && !"NONE".Equals(levelData._CardReward))
                {
                    if (!alreadyRewarded)
                    {
                        CARD_RARITY rarity = (CARD_RARITY)System.Enum.Parse(typeof(CARD_RARITY), levelData._CardReward);
                        // Draws a random card of the parsed rarity at level 0, then rebuilds it
                        // from its sheet row.
                        var cardRef = CardFactory.Instance.cardSet.GetRandomCard(rarity, 0);
                        var cardData = Google2u.Cards.Instance.GetRow(cardRef);

                        var card = CardDefinition.FromData(cardData._Type, cardData._Lvl);

                        PlayerCards.Instance.AddCardToDeck(card, true);
                        ImmortalUI.Instance.rewardPanel.ShowCard(card);

                        WorldLoggerDWL.Instance.Log_CardGotInCampaign(card);
                    }
                }

                if (levelData._TokenReward)
                {
                    if (!alreadyRewarded)
                    {
                        var tokenRef = TokenFactory.Instance.tokenSet.GetRandomToken(0);
                        var tokenData = Google2u.Tokens.Instance.GetRow(tokenRef);

                        var token = TokenDefinition.FromData(tokenData._Type, tokenData._Lvl);

                        PlayerTokens.Instance.AddTokenInBag(token, true);
                        ImmortalUI.Instance.rewardPanel.ShowToken(token);

                        WorldLoggerDWL.Instance.Log_TokenGotInCampaign(token);
                    }
                }

                if (levelData._GoldReward > 0)
                {
                    // Gold, dust and XP are still paid on replays, reduced by
                    // alreadyRewardedRewardMult and capped; cards, tokens, gems and tribute
                    // bonuses are given only when new stars were earned.
                    int rewardGold = alreadyRewarded ? Mathf.Min(Mathf.RoundToInt(levelData._GoldReward * alreadyRewardedRewardMult), 3000) : levelData._GoldReward;

                    Lantelin.Currency.Gold.Amount += rewardGold;
                    ImmortalUI.Instance.rewardPanel.ShowCurrency(BrivaVia.CurrencyManager.CURRENCY_TYPE.GOLD, rewardGold);
                }

                if (levelData._GemsReward > 0)
                {
                    if (!alreadyRewarded)
                    {
                        Lantelin.Currency.Gems.Amount += levelData._GemsReward;
                        ImmortalUI.Instance.rewardPanel.ShowCurrency(BrivaVia.CurrencyManager.CURRENCY_TYPE.GEMS, levelData._GemsReward);
                    }
                }

                if (levelData._DustReward > 0)
                {
                    int rewardDust = alreadyRewarded ? Mathf.Min(Mathf.RoundToInt(levelData._DustReward * alreadyRewardedRewardMult), 30) : levelData._DustReward;

                    Lantelin.Currency.Dust.Amount += rewardDust;
                    ImmortalUI.Instance.rewardPanel.ShowCurrency(BrivaVia.CurrencyManager.CURRENCY_TYPE.DUST, rewardDust);
                }

                if (levelData._XPReward > 0)
                {
                    int rewardXp = alreadyRewarded ? Mathf.Min(Mathf.RoundToInt(levelData._XPReward * alreadyRewardedRewardMult), 200) : levelData._XPReward;

                    // XP is written as a new total built from the current Exp, not sent as a
                    // delta.
                    PlayFabMaster.Instance.UpdateData_PlayerExp((int)PlayFabMaster.Instance.Exp + rewardXp);
                    ImmortalUI.Instance.rewardPanel.ShowXP(rewardXp);
                }


                if (levelData._TributeBonusGold > 0)
                {
                    if (!alreadyRewarded)
                    {
                        PlayFabMaster.Instance.UpdateGoldTributeBonus(PlayFabMaster.Instance.GoldTributeBonus + levelData._TributeBonusGold);
                    }
                }

                if (levelData._TributeBonusXP > 0)
                {
                    if (!alreadyRewarded)
                    {
                        PlayFabMaster.Instance.UpdateXpTributeBonus(PlayFabMaster.Instance.XpTributeBonus + levelData._TributeBonusXP);
                    }
                }
            }

            // Runs after wins and losses alike, including wins that failed the difficulty limit.
            if (VIPManager.Instance.ShowingAd() && PlayFabMaster.Instance.PlayerLevel > 5)
            {
                ChartboostAdsManager.Instance.TryShowAfterCampaignBattleAd();
            }

            // A win that breaks the difficulty's card-loss limit is reported as LevelLost.
            var result = BattleWonWithinDifficulty() ? "LevelWon" : "LevelLost";

            Analytics.CustomEvent(result, new Dictionary<string, object>
            {
                { "Quest", QuestNumber },
                { "Level", (int)BattleTransporter.Instance.LevelNumber },
                { "ExtraGems", BattleTransporter.Instance.ExtraGemsSpentInBattle },
                { "ExtraAds", BattleTransporter.Instance.ExtraAdsViewedInBattle }
            });
        }

        // Clearing keeps the same battle from being resolved again the next time Show runs.
        BattleTransporter.Instance.Clear();
    }

    bool IsLevelOpened(int levelIndex)
    {
        // level un index 0 is always the first to play
        if (levelIndex == 0) return true;

        // level index != 0 is opened when previous level is at least won
        int[] starCounts = PlayFabMaster.Instance.GetCampaignStars(QuestNumber);

        // Reads the previous level's stars; index 0 returned above, so this never reads index -1.
        return starCounts[levelIndex-1] > 0;
    }

    int GetStarCount(int levelIndex)
    {
        // how many stars does player have for this level
        int[] starCounts = PlayFabMaster.Instance.GetCampaignStars(QuestNumber);

        return starCounts[levelIndex];
    }

    /// <summary>
    /// A win counts only if it stays within the difficulty's limit on player cards killed: any
    /// number on NORMAL, at most 3 on NIGHTMARE, at most 1 on HELL. A HELL win that loses 2 cards
    /// yields no stars or rewards. Any other difficulty counts like NORMAL.
    /// </summary>
    bool BattleWonWithinDifficulty()
    {
        if (!BattleTransporter.Instance.BattleWon)
            return false;

        if (BattleTransporter.Instance.Difficulty == DIFFICULTY.NORMAL)
            return true;

        if (BattleTransporter.Instance.Difficulty == DIFFICULTY.NIGHTMARE)
            return BattleTransporter.Instance.PlayerCardsKilled <= 3;

        if (BattleTransporter.Instance.Difficulty == DIFFICULTY.HELL)
            return BattleTransporter.Instance.PlayerCardsKilled <= 1;

        return true;
    }

    /// <summary>
    /// Stars a qualifying win earns: 1, 2 or 3 by difficulty. Any other difficulty gives 0, which
    /// is never above the stored count, so such a win is always treated as already rewarded.
    /// </summary>
    int GetStarsForDifficulty()
    {
        if (BattleTransporter.Instance.Difficulty == DIFFICULTY.NORMAL)
            return 1;

        if (BattleTransporter.Instance.Difficulty == DIFFICULTY.NIGHTMARE)
            return 2;

        if (BattleTransporter.Instance.Difficulty == DIFFICULTY.HELL)
            return 3;

        return 0;
    }
}
