/*
 * Presents a generated gang and its rewards, and starts the battle once the player pays food. Show
 * clears BattleTransporter, then fills it with the enemy build and the rolled rewards while
 * drawing them in slots and reward icons. The fight button follows the food balance through a
 * CurrencyChanged subscription that Show adds and Hide or OnDestroy removes. Payment is
 * asynchronous: FightTapped disables the button, and FightGangPaid loads the battle scene once
 * payment succeeds.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using static BrivaVia.Lantelin;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

public class GangPanel : MonoBehaviour
{
    public GameObject panel;
    public BountyHunterRewards rewards;
    public PlayerViewCardSlot[] slots;
    public Text fightPriceText;
    public Button fightGangButton;

    /// <summary>
    /// Food cost of one gang fight, checked both when enabling the button and again on tap.
    /// </summary>
    private ObscuredInt foodPrice = 10;

    public void Show(List<CardDefinition> gang, GangAlgorithm.GangRewardBean reward)
    {
        // Must come before FillGang and FillRewards, which write the enemy build and reward
        // amounts into the transporter; clearing afterwards would erase them.
        BattleTransporter.Instance.Clear();

        FillGang(gang);
        FillRewards(reward);
        
        RefreshButton();

        Currency.Food.CurrencyChanged += RefreshButton;

        panel.SetActive(true);
    }

    public void Hide()
    {
        foreach(var slot in slots)
        {
            slot.Clear();
        }

        rewards.HideAllRewards();

        // Unsubscribing here as well as in OnDestroy stops a hidden panel from reacting to food
        // changes.
        Currency.Food.CurrencyChanged -= RefreshButton;
        panel.SetActive(false);
    }

    void OnDestroy()
    {
        // Checks the currency objects before unsubscribing, since OnDestroy can run whether or not
        // the panel was ever shown.
        if (Currency != null && Currency.Food != null)
        {
            Currency.Food.CurrencyChanged -= RefreshButton;
        }
    }

    private void RefreshButton()
    {
        fightGangButton.interactable = Currency.Food.Amount >= foodPrice;
        fightPriceText.text = "" + foodPrice;
    }

    private void FillGang(List<CardDefinition> gang)
    {
        // Only as many cards as there are slots are drawn, but the transporter gets a copy of the
        // whole gang.
        for(int i = 0; i < Mathf.Min(gang.Count, slots.Length); i++)
        {
            slots[i].SetCard(gang[i]);
        }

        BattleTransporter.Instance.EnemyBuild = new List<CardDefinition>(gang);
    }

    private void FillRewards(GangAlgorithm.GangRewardBean rewardBean)
    {
        // Hides the previous gang's rewards first; only rewards whose flag is set are shown and
        // written to the transporter, and the rest keep the values Clear left.
        rewards.HideAllRewards();

        if (rewardBean.goldReward)
        {
            rewards.ShowRewardGold(rewardBean.goldRewardAmount);
            BattleTransporter.Instance.RewardGold = rewardBean.goldRewardAmount;
        }

        if (rewardBean.dustReward)
        {
            rewards.ShowRewardDust(rewardBean.dustRewardAmount);
            BattleTransporter.Instance.RewardDust = rewardBean.dustRewardAmount;
        }

        if (rewardBean.gemsReward)
        {
            rewards.ShowRewardGems(rewardBean.gemsRewardAmount);
            BattleTransporter.Instance.RewardGems = rewardBean.gemsRewardAmount;
        }

        if (rewardBean.xpReward)
        {
            rewards.ShowRewardXP(rewardBean.xpRewardAmount);
            BattleTransporter.Instance.RewardXP = rewardBean.xpRewardAmount;
        }

        if (rewardBean.tokensReward)
        {
            rewards.ShowRewardToken(rewardBean.tokensRewardAmount);
            BattleTransporter.Instance.RewardTokens = rewardBean.tokensRewardAmount;
        }

        if (rewardBean.cardRareReward)
        {
            rewards.ShowRewardCardRare(rewardBean.cardRareRewardAmount);
            BattleTransporter.Instance.RewardCardRare = rewardBean.cardRareRewardAmount;
        }

        if (rewardBean.cardEpicReward)
        {
            rewards.ShowRewardCardEpic(rewardBean.cardEpicRewardAmount);
            BattleTransporter.Instance.RewardCardEpic = rewardBean.cardEpicRewardAmount;
        }

        if (rewardBean.cardLegendaryReward)
        {
            rewards.ShowRewardCardLegendary(rewardBean.cardLegendaryRewardAmount);
            BattleTransporter.Instance.RewardCardLegendary = rewardBean.cardLegendaryRewardAmount;
        }
    }

    public void FightTapped()
    {
        if (Currency.Food.Amount >= foodPrice)
        {
            // Disabled before the asynchronous payment so a second tap cannot start another
            // payment while the first is pending.
            fightGangButton.interactable = false;

            AudioMaster.Instance.PlayCashManipulation();
            Currency.Food.SubtractCurrency(foodPrice, FightGangPaid);
        }
    }

    /// <summary>
    /// Called by SubtractCurrency with the payment result. On failure only RefreshButton runs,
    /// which enables the button again if food still suffices.
    /// </summary>
    private void FightGangPaid(bool paid)
    {
        if (paid)
        {
            Analytics.CustomEvent("BountyHunter.FightGang", new Dictionary<string, object>()
            {
            });

            Analytics.CustomEvent("BattleStarted", new Dictionary<string, object>
            {
                { "BattleType", "BountyHunter" },
                { "PlayerLevel", PlayFabMaster.Instance.PlayerLevel }
            });

            // Tells the battle scene to return to the SinglePlayer scene and the bounty hunter
            // panel afterwards.
            BattleTransporter.Instance.ReturnSceneName = "SinglePlayer";
            BattleTransporter.Instance.ReturnToBountyHunter = true;

            // Copies the player's current build into a new list, so later changes to CardBuild's
            // list do not change the battle's list.
            BattleTransporter.Instance.PlayerBuild = new List<CardDefinition>(PlayerCards.Instance.CardBuild);
            BattleTransporter.Instance.AllowLastStand = true;

            SceneManager.LoadScene("Battle");
        }

        RefreshButton();
    }
}
