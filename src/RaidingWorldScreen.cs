/*
 * Runs the raid search screen, which picks an opponent and charges food first to look them up and
 * again to attack them. Show opens the panel and starts a search at once. FindNextTapped charges
 * the search price and animates the searching button; once paid, it has WarlordLoader fetch the
 * opponent, after which the button and defender info are refreshed. AttackTapped charges the
 * attack price and fills BattleTransporter with both card builds and the rubies at stake before
 * loading the battle scene. While enabled, the screen tracks the food balance through its
 * CurrencyChanged subscription to keep the attack button current.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.Analytics;
using I2.Loc;
using BrivaVia;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using PlayFab;
using PlayFab.ClientModels;

public class RaidingWorldScreen : MonoBehaviour 
{
	// FIELDS: ---------------------------------------------------------------------------
	private const int ATTACK_WARLORD_PRICE_f = 15;
	private const int FIND_WARLORD_PRICE_f = 2;

	/// <summary>
	/// Share of the defender's rubies at stake, chosen by whether the defender is shielded.
	/// GetRubiesWin and GetRubiesLose read these values, and because they are public static they
	/// can be changed at run time.
	/// </summary>
	public static float RAID_winPerc_shield = 0.05f;
	public static float RAID_winPerc_noShield = 0.20f;
	public static float RAID_losePerc_shield = 0.01f;
	public static float RAID_losePerc_noShield = 0.03f;
	//------------------------------------------------------------------------------------

	// INSPECTOR FIELDS: -----------------------------------------------------------------
	public GameObject panel;
	public BackgroundChanger backgroundChanger;
	public DefenderInfo defenderInfo;
	public SearchingAttackButton searchingAttackButton;
	public SearchingPath searchingPath;
	public WarlordLoader warlordLoader;
	//------------------------------------------------------------------------------------

	// NON-INSPECTOR FIELDS: -------------------------------------------------------------
	private CodeStage.AntiCheat.ObscuredTypes.ObscuredInt attackWarlordPrice = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt) ATTACK_WARLORD_PRICE_f;
	private CodeStage.AntiCheat.ObscuredTypes.ObscuredInt findNextWarlordPrice = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt) FIND_WARLORD_PRICE_f;
	private string nextWarlordID;
	//------------------------------------------------------------------------------------


	// MONO METHODS: ---------------------------------------------------------------------
	protected void OnEnable() 
	{
		Lantelin.Currency.Food.CurrencyChanged += RefreshAttackButton;
	}
	
	protected void OnDisable()
	{
		// Skips unsubscribing when the currency objects are already null, so disabling cannot
		// throw here.
		if(Lantelin.Currency != null && Lantelin.Currency.Food != null)
		{
			Lantelin.Currency.Food.CurrencyChanged -= RefreshAttackButton;
		}
	}
	//------------------------------------------------------------------------------------


	// PUBLIC METHODS: -------------------------------------------------------------------
	public void Show(string warlordID = "")
	{
		backgroundChanger.Apply();
		panel.SetActive(true);

		// An empty id makes FindNextTapped choose a random raid member, while a given id loads
		// that player. If food is below the search price, nothing is loaded.
		FindNextTapped(warlordID);
	}

	public void Hide()
	{
		defenderInfo.Clear();
		panel.SetActive(false);
	}
	//------------------------------------------------------------------------------------


	// Attack, find:
	public void AttackTapped()
	{
		if(Lantelin.Currency.Food.Amount >= attackWarlordPrice)
		{
			// The battle is set up only in the callback, and only when the payment succeeded.
			Lantelin.Currency.Food.SubtractCurrency(attackWarlordPrice, AttackWarlordPaid);
		}
	}

	private void AttackWarlordPaid(bool paid)
	{
		if(paid)
		{
			BattleTransporter.Instance.ReturnSceneName = "MultiPlayer";
			BattleTransporter.Instance.ReturnToRaid = true;
			// Copies the current build so later deck changes do not alter the build sent into
			// battle.
			BattleTransporter.Instance.PlayerBuild = new List<CardDefinition>(PlayerCards.Instance.CardBuild);
			BattleTransporter.Instance.EnemyBuild = CardSerializer.DeserializeCards(warlordLoader.WarlordCardBuild);
			BattleTransporter.Instance.RaidWarlordID = warlordLoader.WarlordID;
			// Both outcomes are fixed before the battle from the loaded ruby total; see
			// GetRubiesWin for worked values.
			BattleTransporter.Instance.RaidWinRubies = (ObscuredInt) GetRubiesWin(warlordLoader.WarlordHasShield, warlordLoader.WarlordTotalRubies);
			BattleTransporter.Instance.RaidLoseRubies = (ObscuredInt) GetRubiesLose(warlordLoader.WarlordHasShield, warlordLoader.WarlordTotalRubies);
			BattleTransporter.Instance.RaidHasShield = warlordLoader.WarlordHasShield;
			BattleTransporter.Instance.AllowLastStand = false;
			
			Analytics.CustomEvent("BattleStarted", new Dictionary<string, object> {
				{ "BattleType", "Raid" },
				{ "PlayerLevel", PlayFabMaster.Instance.PlayerLevel }
			});
			
			SceneManager.LoadScene("Battle");
		}
	}


	public void FindNextTapped(string warlordID)
	{
		if(Lantelin.Currency.Food.Amount >= findNextWarlordPrice)
		{
			// The id is chosen before payment and kept in a field, because FindNextPaid only
			// receives the payment result.
			nextWarlordID = string.IsNullOrEmpty(warlordID) ? PlayerRaids.Instance.GetRandomRaidMember() : warlordID;
			
			// The search visuals start before the payment is confirmed. StartSearch turns the
			// attack button off, and it stays off until NextWarlordLoaded refreshes it.
			defenderInfo.RefreshBlank(findNextWarlordPrice);
			searchingPath.CreateNewPath(searchingAttackButton.transform.localPosition);
			searchingAttackButton.StartSearch();
			
			Lantelin.Currency.Food.SubtractCurrency(findNextWarlordPrice, FindNextPaid);
		}
	}

	private void FindNextPaid(bool paid)
	{
		if(paid)
		{
			warlordLoader.LoadWarlord(nextWarlordID, NextWarlordLoaded);
		}
	}

	private void NextWarlordLoaded()
	{
		searchingAttackButton.StopSearch();
		searchingAttackButton.ShowFoundEffect();
		// StopSearch leaves the button disabled, so this call is what re-enables it when food
		// covers the attack price.
		RefreshAttackButton();
		defenderInfo.Refresh(warlordLoader.WarlordName, warlordLoader.WarlordTotalRubies, warlordLoader.WarlordCardBuild, warlordLoader.WarlordHasShield, findNextWarlordPrice);
	}


	public static int GetRubiesWin(bool hasShield, int totalRubiesAmount)
	{
		// Example: 1000 rubies give 200 without a shield (20%) and 50 with one (5%).
		return hasShield ? Mathf.RoundToInt(totalRubiesAmount * RAID_winPerc_shield) : Mathf.RoundToInt(totalRubiesAmount * RAID_winPerc_noShield);
	}

	public static int GetRubiesLose(bool hasShield, int totalRubiesAmount)
	{
		// Example: 1000 rubies give 30 without a shield (3%) and 10 with one (1%).
		return hasShield ? Mathf.RoundToInt(totalRubiesAmount * RAID_losePerc_shield) : Mathf.RoundToInt(totalRubiesAmount * RAID_losePerc_noShield);
	}
	//------------------------------------------------------------------------------------



	// PRIVATE METHODS: ------------------------------------------------------------------


	private void RefreshAttackButton()
	{
		searchingAttackButton.Interactable = Lantelin.Currency.Food.Amount >= attackWarlordPrice;
	}
	
	//------------------------------------------------------------------------------------
}
