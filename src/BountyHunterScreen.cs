/*
 * Runs the gang-hunting screen. On Show it first settles any battle just fought, then shows the
 * player's title and defeated-gang count, the leaderboard, and a find button priced in food.
 * Paying the food price opens the gang panel with a gang and reward generated from the card build.
 * A won battle raises the count, may offer ad-backed doubling through rewardDobler, and grants the
 * rewards held on BattleTransporter before clearing it; a lost battle only clears it. Show
 * subscribes RefreshButton to food changes, and Hide and OnDestroy remove it.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using PlayFab;
using BrivaVia;
using static BrivaVia.Lantelin;
using DarkTonic.MasterAudio;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BountyHunterScreen : MonoBehaviour
{
	public GameObject panel;
	public GangPanel gangPanel;
	public BountyHunterLeaderboard leaderboard;
	public RewardDobler rewardDobler;
	public Text titleText;
	public Text gangDefeatedText;
	public Text priceText;
	public Button findGangButton;
	public BackgroundChanger backgroundChanger;
	
	/// <summary>
	/// Food cost of one gang search. It is compared against the food amount both when the button is
	/// refreshed and again on tap.
	/// </summary>
	private ObscuredInt foodPrice = 15;
	
	/// <summary>
	/// Chance that a win offers the doubling choice. Random.value &lt;= 0.25 passes for about one
	/// win in four, and only if an ad is also ready.
	/// </summary>
	private float DOUBLE_REWARD_PROBABILITY = 0.25f;
	
	//
	// Life Cycle
	//
	public void Show()
	{
		if (BattleTransporter.Instance.BattleFoughtCurrently)
		{
			// Battle settlement runs before the title and count are read, so a win just recorded
			// shows up at once.
			ResolveBattle();
		}
		
		titleText.text = I2.Loc.ScriptLocalization.SP_BountyHunter.PlayerTitle + ": " + GetTitle(Stats.gangsDefeated.Overall);
		gangDefeatedText.text = Utils.GetFormatedAmount(Stats.gangsDefeated.Overall);
		RefreshButton();
		// Show and Hide must pair up. Each Show adds one subscription and each Hide removes one,
		// so two Shows without a Hide would run RefreshButton twice per food change.
		Lantelin.Currency.Food.CurrencyChanged += RefreshButton;
		leaderboard.Refresh();
		backgroundChanger.Apply();
		panel.SetActive(true);
	}
	
	public void Hide()
	{
		Lantelin.Currency.Food.CurrencyChanged -= RefreshButton;
		panel.SetActive(false);
	}
	
	private void OnDestroy() 
	{
		// Checked for null because OnDestroy can run without a prior Hide, at a point where
		// Lantelin.Currency or its food entry may be unset.
		if (Lantelin.Currency != null && Lantelin.Currency.Food != null)
		{
			Lantelin.Currency.Food.CurrencyChanged -= RefreshButton;
		}
	}
	
	private void RefreshButton()
	{
		findGangButton.interactable = (Lantelin.Currency.Food.Amount >= foodPrice);
		priceText.text = "" + foodPrice;
	}
	
	/// <summary>
	/// Thresholds are strict: 100 gangs still gives Title_3 and 101 gives Title_4, while 5 or fewer
	/// gives Title_1.
	/// </summary>
	private string GetTitle(int gangsDefeated)
	{
		if (gangsDefeated > 20000)
		{
			return I2.Loc.ScriptLocalization.SP_BountyHunter_Titles.Title_13;
		}
		else if (gangsDefeated > 15000)
		{
			return I2.Loc.ScriptLocalization.SP_BountyHunter_Titles.Title_12;
		}
		else if (gangsDefeated > 10000)
		{
			return I2.Loc.ScriptLocalization.SP_BountyHunter_Titles.Title_11;
		}
		else if (gangsDefeated > 7500)
		{
			return I2.Loc.ScriptLocalization.SP_BountyHunter_Titles.Title_10;
		}
		else if (gangsDefeated > 5000)
		{
			return I2.Loc.ScriptLocalization.SP_BountyHunter_Titles.Title_9;
		}
		else if (gangsDefeated > 3000)
		{
			return I2.Loc.ScriptLocalization.SP_BountyHunter_Titles.Title_8;
		}
		else if (gangsDefeated > 2000)
		{
			return I2.Loc.ScriptLocalization.SP_BountyHunter_Titles.Title_7;
		}
		else if (gangsDefeated > 1000)
		{
			return I2.Loc.ScriptLocalization.SP_BountyHunter_Titles.Title_6;
		}
		else if (gangsDefeated > 500)
		{
			return I2.Loc.ScriptLocalization.SP_BountyHunter_Titles.Title_5;
		}
		else if (gangsDefeated > 100)
		{
			return I2.Loc.ScriptLocalization.SP_BountyHunter_Titles.Title_4;
		}
		else if (gangsDefeated > 20)
		{
			return I2.Loc.ScriptLocalization.SP_BountyHunter_Titles.Title_3;
		}
		else if (gangsDefeated > 5)
		{
			return I2.Loc.ScriptLocalization.SP_BountyHunter_Titles.Title_2;
		}
		else
		{
			return I2.Loc.ScriptLocalization.SP_BountyHunter_Titles.Title_1;
		}
	}
	
	/// <summary>
	/// Logs only on the exact count one above each GetTitle threshold from 100 up. Because a win
	/// adds one to the count, each of those titles is logged once, when it is first reached. The
	/// thresholds at 20 and 5 are not logged.
	/// </summary>
	private void ResolveTitleWorldLogging(int gangsDefeated)
	{
		if (gangsDefeated == 20001)
		{
			WorldLoggerDWL.Instance.Log_GotNewBountyHunterTitle ("God Hunter");
		}
		else if (gangsDefeated == 15001)
		{
			WorldLoggerDWL.Instance.Log_GotNewBountyHunterTitle ("Godly Hunter");
		}
		else if (gangsDefeated == 10001)
		{
			WorldLoggerDWL.Instance.Log_GotNewBountyHunterTitle ("Hell Hunter");
		}
		else if (gangsDefeated == 7501)
		{
			WorldLoggerDWL.Instance.Log_GotNewBountyHunterTitle ("Nightmare Hunter");
		}
		else if (gangsDefeated == 5001)
		{
			WorldLoggerDWL.Instance.Log_GotNewBountyHunterTitle ("Grandmaster Hunter");
		}
		else if (gangsDefeated == 3001)
		{
			WorldLoggerDWL.Instance.Log_GotNewBountyHunterTitle ("Master Hunter");
		}
		else if (gangsDefeated == 2001)
		{
			WorldLoggerDWL.Instance.Log_GotNewBountyHunterTitle ("Hardcore Hunter");
		}
		else if (gangsDefeated == 1001)
		{
			WorldLoggerDWL.Instance.Log_GotNewBountyHunterTitle ("Bounty Hunter");
		}
		else if (gangsDefeated == 501)
		{
			WorldLoggerDWL.Instance.Log_GotNewBountyHunterTitle ("Sheriff");
		}
		else if (gangsDefeated == 101)
		{
			WorldLoggerDWL.Instance.Log_GotNewBountyHunterTitle ("Vice");
		}
	}
	
	public void FindGangTapped()
	{
		// The price is checked again here, so a tap with too little food does nothing.
		if (Lantelin.Currency.Food.Amount >= foodPrice)
		{
			// Disabled while the payment is pending so a second tap cannot start another payment.
			// FindGangPaid restores the button through RefreshButton.
			findGangButton.interactable = false;
			AudioMaster.Instance.PlayCashManipulation();
			Lantelin.Currency.Food.SubtractCurrency(foodPrice, FindGangPaid);
		}
	}
	
	private void FindGangPaid(bool paid)
	{
		if (paid)
		{
			UnityEngine.Analytics.Analytics.CustomEvent("BountyHunter.FindGang", new Dictionary<string, object>());
			gangPanel.Show(GangAlgorithm.CreateGang(PlayerCards.Instance.CardBuild), GangAlgorithm.CreateReward(PlayerCards.Instance.CardBuild));
		}
		
		// Runs whether or not payment succeeded, setting the button from the current food amount.
		RefreshButton();
	}
	
	private void ResolveBattle()
	{
		// don't resolve battle every time when returning to INN
		// only when we fought the battle (BattleTransporter is showing that)
		if (BattleTransporter.Instance.BattleFoughtCurrently)
		{
			string battleResult = BattleTransporter.Instance.BattleWon ? "BHWon" : "BHLost";

			UnityEngine.Analytics.Analytics.CustomEvent(battleResult, new Dictionary<string, object>
				{
					{ "ExtraGems", BattleTransporter.Instance.ExtraGemsSpentInBattle },
					{ "ExtraAds", BattleTransporter.Instance.ExtraAdsViewedInBattle },
				});

			if (BattleTransporter.Instance.BattleWon)
			{
				// The count is raised before the title logging so that the check sees the new
				// total; for example, 100 becomes 101 and is logged.
				Stats.gangsDefeated.Add(1);
				ResolveTitleWorldLogging(Stats.gangsDefeated.Overall);
				
				// When the doubling choice is shown, nothing is granted here. DoubleRewardChosen
				// grants later, or AdWatched does after an ad, and BattleTransporter keeps its
				// reward values until GrantRewards clears it.
				if (Random.value <= DOUBLE_REWARD_PROBABILITY && UnityAdsManager.Instance.IsAdReady())
				{
					rewardDobler.Show(BattleTransporter.Instance.RewardGold, BattleTransporter.Instance.RewardGems, BattleTransporter.Instance.RewardDust, BattleTransporter.Instance.RewardXP, DoubleRewardChosen);
				}
				else
				{
					GrantRewards(false);
					
					// The interstitial attempt follows every grant except the one after a finished
					// rewarded ad, where AdWatched skips it.
					if (VIPManager.Instance.ShowingAd() && PlayFabMaster.Instance.PlayerLevel > 5)
					{
						ChartboostAdsManager.Instance.TryShowAfterBountyHunterBattleAd();
					}
				}
			}
			else
			{
				if (VIPManager.Instance.ShowingAd() && PlayFabMaster.Instance.PlayerLevel > 5)
				{
					ChartboostAdsManager.Instance.TryShowAfterBountyHunterBattleAd();
				}
				
				// A loss grants nothing but clears the transported battle data, as GrantRewards
				// does after a win.
				BattleTransporter.Instance.Clear();
			}
		}
	}
	
	private void DoubleRewardChosen (bool doubleChosen)
	{
		if (doubleChosen)
		{
			// Ad readiness is checked again because it was last checked when the offer appeared.
			// If no ad is ready now, the player gets single rewards.
			if (UnityAdsManager.Instance.IsAdReady())
			{
				UnityAdsManager.Instance.ShowAd(AdWatched);
			}
			else
			{
				Debug.Log("BountyHunter - DoubleRewardChosen - Ad is not ready");
				GrantRewards(false);
				
				if (VIPManager.Instance.ShowingAd() && PlayFabMaster.Instance.PlayerLevel > 5)
				{
					ChartboostAdsManager.Instance.TryShowAfterBountyHunterBattleAd();
				}
			}
		}
		else
		{
			GrantRewards(false);
			
			if (VIPManager.Instance.ShowingAd() && PlayFabMaster.Instance.PlayerLevel > 5)
			{
				ChartboostAdsManager.Instance.TryShowAfterBountyHunterBattleAd();
			}
		}
	}
	
	private void AdWatched(UnityEngine.Advertisements.ShowResult result)
	{
		// Only a finished ad doubles; any other result grants single rewards.
		if (result == UnityEngine.Advertisements.ShowResult.Finished)
		{
			GrantRewards(true);
		}
		else
		{
			GrantRewards(false);
			
			if (VIPManager.Instance.ShowingAd() && PlayFabMaster.Instance.PlayerLevel > 5)
			{
				ChartboostAdsManager.Instance.TryShowAfterBountyHunterBattleAd();
			}
		}
	}
	
	private void GrantRewards(bool doubleRewards)
	{
		// multi scales only gold, dust, gems and XP. With RewardGold 50 and doubling, 100 gold is
		// added, while token and card counts stay the same either way.
		int multi = doubleRewards ? 2 : 1;
		
		// Rewards
		if (BattleTransporter.Instance.RewardGold > 0)
		{
			Lantelin.Currency.Gold.Amount += BattleTransporter.Instance.RewardGold * multi;
			ImmortalUI.Instance.rewardPanel.ShowCurrency(CurrencyManager.CURRENCY_TYPE.GOLD, BattleTransporter.Instance.RewardGold * multi);
		}
		
		if (BattleTransporter.Instance.RewardDust > 0)
		{
			Lantelin.Currency.Dust.Amount += BattleTransporter.Instance.RewardDust * multi;
			ImmortalUI.Instance.rewardPanel.ShowCurrency(CurrencyManager.CURRENCY_TYPE.DUST, BattleTransporter.Instance.RewardDust * multi);
		}
		
		if (BattleTransporter.Instance.RewardGems > 0)
		{
			Lantelin.Currency.Gems.Amount += BattleTransporter.Instance.RewardGems * multi;
			ImmortalUI.Instance.rewardPanel.ShowCurrency(CurrencyManager.CURRENCY_TYPE.GEMS, BattleTransporter.Instance.RewardGems * multi);
		}
		
		if (BattleTransporter.Instance.RewardXP > 0)
		{
			// XP is sent as a new total, the current Exp plus the reward, not as an increment.
			PlayFabMaster.Instance.UpdateData_PlayerExp((int)PlayFabMaster.Instance.Exp + BattleTransporter.Instance.RewardXP * multi);
			ImmortalUI.Instance.rewardPanel.ShowXP(BattleTransporter.Instance.RewardXP * multi);
		}
		
		if (BattleTransporter.Instance.RewardTokens > 0)
		{
			GrantTokens (BattleTransporter.Instance.RewardTokens);
		}
		
		if (BattleTransporter.Instance.RewardCardRare > 0)
		{
			GrantCards(CARD_RARITY.RARE, BattleTransporter.Instance.RewardCardRare);
		}
		
		if (BattleTransporter.Instance.RewardCardEpic > 0)
		{
			GrantCards(CARD_RARITY.EPIC, BattleTransporter.Instance.RewardCardEpic);
		}
		
		if (BattleTransporter.Instance.RewardCardLegendary > 0)
		{
			GrantCards(CARD_RARITY.LEGENDARY, BattleTransporter.Instance.RewardCardLegendary);
		}
		
		
		// Clearing comes last so that every grant above can still read the reward values.
		BattleTransporter.Instance.Clear();
	}
	
	private void GrantTokens(int count)
	{
		// Tokens are collected into one array and added to the bag in a single call after each one
		// is shown and logged.
		TokenDefinition[] newTokens = new TokenDefinition[count];
		for (int i = 0; i < count; i++)
		{
			Google2u.Tokens.rowIds roll = TokenFactory.Instance.tokenSet.GetRandomToken(0);
			Google2u.TokensRow template = Google2u.Tokens.Instance.GetRow(roll);

			TokenDefinition generatedToken = TokenDefinition.FromData(template._Type, template._Lvl);	
			ImmortalUI.Instance.rewardPanel.ShowToken(generatedToken);

			newTokens[i] = generatedToken;
			
			WorldLoggerDWL.Instance.Log_TokenGotFromBountyHunter(generatedToken);
		}
		
		PlayerTokens.Instance.AddTokensInBag (newTokens, true);
	}
	
	/// <summary>
	/// Public, unlike the other grant helpers. Each of the count cards is rolled separately at the
	/// given rarity, shown and logged, and then all are added to the deck together.
	/// </summary>
	public void GrantCards(CARD_RARITY rarity, int count)
	{
		List<CardDefinition> newCards = new List<CardDefinition>();
		for (int i = 0; i < count; i++)
		{
			Google2u.Cards.rowIds roll = CardFactory.Instance.cardSet.GetRandomCard(rarity, 0);
			Google2u.CardsRow template = Google2u.Cards.Instance.GetRow(roll);
			CardDefinition generatedCard = CardDefinition.FromData(template._Type, template._Lvl, null);
			ImmortalUI.Instance.rewardPanel.ShowCard(generatedCard);
			
			newCards.Add(generatedCard);
			
			WorldLoggerDWL.Instance.Log_CardGotFromBountyHunter(generatedCard);
		}

		PlayerCards.Instance.AddCardsToDeck(newCards, true);
	}
}
