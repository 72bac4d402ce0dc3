/*
 * Runs the raids home screen. Show first settles any battle just returned from, then starts three
 * asynchronous loads: the player's retaliation log from PlayFab user data, a currency refresh, and
 * raid membership. It keeps the enter-raid, retaliation, back and main-menu buttons disabled until
 * the matching callbacks arrive. The flag retaliationLoggerLoaded is the shared state the button
 * refreshers read. Battle resolving credits the stolen rubies and subtracts them from the victim
 * through cloud script. It then reads, extends and writes back the victim's retaliation log, with
 * the resolve fields carrying the battle data between those callbacks.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using PlayFab.ClientModels;
using PlayFab;

public class RaidsScreen : MonoBehaviour
{
	public GameObject panel;

	[Space]
	public BackgroundChanger backgroundChanger;
	public RubyMine rubyMine;
	public RubyStorage rubyStorage;
	public RaidsShield raidsShield;

	[Space]
	public MenuButton enterRaidButton;
	public RetaliationLogger retaliationLogger;
	public RetaliationLogger helperLogger;
	public Retaliations retaliations;
	public MenuButton retaliationsButton;
	public GameObject retaliationLock;
	
	[Space]
	public RaidedLog raidedLog;
	
	[Space]
	public Button backButton;
	public Button mmButton;
	

	/// <summary>
	/// Any change in food re-evaluates the enter-raid button, because food pays for raids.
	/// </summary>
	void OnEnable()
	{
		BrivaVia.Lantelin.Currency.Food.CurrencyChanged += RefreshEnterRaidsButton;
	}

	void OnDisable()
	{
		// Both currency objects are checked before unsubscribing, so disabling still works when
		// they are null.
		if(BrivaVia.Lantelin.Currency != null && BrivaVia.Lantelin.Currency.Food != null)
		{
			BrivaVia.Lantelin.Currency.Food.CurrencyChanged -= RefreshEnterRaidsButton;
		}
	}

	/// <summary>
	/// Food cost of a raid, checked both when refreshing the button and when the tap is handled.
	/// </summary>
	ObscuredInt raidPrice = 2;
	/// <summary>
	/// This is set true only in LoadRetaliationLoggerSuccess and reset by every Show.
	/// </summary>
	bool retaliationLoggerLoaded = false;

	void RefreshEnterRaidsButton()
	{
		// The button stays disabled unless the player has enough food, membership is initialised,
		// the player is a member and the log has loaded.
		enterRaidButton.Disabled = BrivaVia.Lantelin.Currency.Food.Amount < raidPrice || 
								   !PlayerRaids.Instance.RaidMembersInitialized || 
								   !PlayerRaids.Instance.AmRaidsMember() ||
								   !retaliationLoggerLoaded;
	}

	/// <summary>
	/// When retaliation is unlocked, the button is enabled only after the log loads. When it is
	/// locked, only Locked and the lock overlay change.
	/// </summary>
	public void RefreshRetaliationButton()
	{
		if(PlayFabMaster.Instance.RetaliationUnlocked)
		{
			retaliationsButton.Locked = false;
			retaliationsButton.Disabled = !retaliationLoggerLoaded;
			retaliationLock.SetActive(false);
		}
		else
		{
			retaliationsButton.Locked = true;
			retaliationLock.SetActive(true);
		}
	}

	void RefreshMenuButtons()
	{
		// Back and main-menu use the same three conditions, so the player cannot leave
		// mid-initialisation.
		backButton.interactable = PlayerRaids.Instance.RaidMembersInitialized && PlayerRaids.Instance.AmRaidsMember() && retaliationLoggerLoaded;
		mmButton.interactable = PlayerRaids.Instance.RaidMembersInitialized && PlayerRaids.Instance.AmRaidsMember() && retaliationLoggerLoaded;
	}

	public void Show()
	{
		// The battle is resolved before the reloads so that the rubies it credits are in place
		// when the currency refresh runs.
		if(BattleTransporter.Instance.BattleFoughtCurrently)
		{
			ResolveBattle();
		}

		// The flag is reset so that buttons stay blocked until this visit's log request returns.
		retaliationLoggerLoaded = false;
		LoadRetaliationLogger();

		BrivaVia.Lantelin.Currency.RefreshCurrencies(CurrenciesRefreshed);

		rubyMine.Refresh(true);
		rubyStorage.Refresh();

		backgroundChanger.Apply();
		panel.SetActive(true);
		raidsShield.Refresh();

		// Both buttons are forced shut here; the load and membership callbacks reopen them.
		retaliationsButton.Locked = true;
		enterRaidButton.Disabled = true;

		PlayerRaids.Instance.InitializeRaidMembers(OnRaidsInitialized);
		// Because the flag was just reset, this call disables back and main-menu until the
		// callbacks refresh them.
		RefreshMenuButtons();
    }

    public void Hide()
    {
        panel.SetActive(false);
    }

    /// <summary>
    /// The success flag is ignored, so the mine panel is redrawn either way.
    /// </summary>
    void CurrenciesRefreshed(bool success)
    {
    	rubyMine.Refresh(true);
    }

	void OnRaidsInitialized()
	{
		Debug.Log("OnRaidsInitialized");
		// A non-member is first added to the raids shared group, and the buttons are then
		// refreshed in OnMemeberAdded.
		if(PlayerRaids.Instance.AmRaidsMember())
		{
			Debug.Log("I am already the memeber");
			RefreshEnterRaidsButton();
			RefreshMenuButtons();
		}
		else
		{
			Debug.Log("I am not the memeber");
			PlayerRaids.Instance.AddMeToRaidsSharedGroup(OnMemeberAdded);
		}
	}

	void OnMemeberAdded()
	{
		Debug.Log("I am member now");
		RefreshEnterRaidsButton();
		RefreshMenuButtons();
	}

	void LoadRetaliationLogger()
	{
		GetUserDataRequest request = new GetUserDataRequest();
		request.Keys = new List<string>();
		request.Keys.Add("RetaliationLog");

		PlayFabClientAPI.GetUserData(request, LoadRetaliationLoggerSuccess, PFFail);
	}

	void LoadRetaliationLoggerSuccess(GetUserDataResult result)
	{
		// A missing key leaves the string empty, which deserializes to an empty log.
		string rawLog = string.Empty;
		if(result.Data.ContainsKey("RetaliationLog"))
		{
			rawLog = result.Data["RetaliationLog"].Value;
		}

		retaliationLogger.DeserializeLog(rawLog);

		retaliationLoggerLoaded = true;

		RefreshRetaliationButton();
		RefreshEnterRaidsButton();
		RefreshMenuButtons();

		// The raided-log popup opens only if some entry still carries the NewLog flag.
		ShowNewRetaliationLogs();
	}

	void ShowNewRetaliationLogs()
	{
		bool found = false;

		foreach(var logItem in retaliationLogger.logItems)
		{
			if(logItem.NewLog)
				found = true;
		}

		if(found)
		{
			raidedLog.Show(retaliationLogger);
		}
	}

	public void EnterRaidTapped()
	{
		// Membership and food are checked again, even though the button should already be
		// disabled.
		if(PlayerRaids.Instance.RaidMembersInitialized && BrivaVia.Lantelin.Currency.Food.Amount >= raidPrice)
		{
			MultiPlayerManager.Instance.Gui.ShowRaidingWorldScreen();
		}
	}

	public void RetaliationTapped()
	{
		retaliations.Show(retaliationLogger, RetaliateTapped);
	}

	/// <summary>
	/// The entry is removed locally and the whole log is saved. The raid on that warlord starts
	/// without waiting for the save to finish.
	/// </summary>
	void RetaliateTapped(RetaliationLogger.RetaliationLogItem item)
	{
		retaliationLogger.RemoveLog(item);
		SaveRetaliationLogger(retaliationLogger.SerializeLog());

		MultiPlayerManager.Instance.Gui.ShowRaidingWorldScreen(item.WarlordID);
	}

	void SaveRetaliationLogger(string log)
	{
		UpdateUserDataRequest request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("RetaliationLog", log);
		// Public permission lets other players' GetUserData calls with this PlayFabId read the
		// log, as GetRetaliationLog does for the victim.
		request.Permission = UserDataPermission.Public;

		// The soft connection panel stays up until RetaliationLogSuccess or PFFail hides it.
		ImmortalUI.Instance.connectionSoftPanel.Show();

		PlayFabClientAPI.UpdateUserData(request, RetaliationLogSuccess, PFFail);
	}

	void RetaliationLogSuccess(UpdateUserDataResult result)
	{
		ImmortalUI.Instance.connectionSoftPanel.Hide();
	}


	#region BATTLE RESOLVING
	/// <summary>
	/// Transporter data is copied into the resolve fields because the transporter is cleared at the
	/// end of this method. The chained callbacks GetRetaliationLogSuccess and SetRetaliationLog
	/// still need the data after that.
	/// </summary>
	void ResolveBattle()
	{
		if(BattleTransporter.Instance.BattleFoughtCurrently)
		{
			resolveWarlordID = BattleTransporter.Instance.RaidWarlordID;
			resolveHasWarlordShield = BattleTransporter.Instance.RaidHasShield;
			resolveBattleWon = BattleTransporter.Instance.BattleWon;

			if(BattleTransporter.Instance.BattleWon)
			{
				// The amount comes from RaidWinRubies on a win and from RaidLoseRubies otherwise,
				// truncated to int.
				resolveStolenRubies = (int)BattleTransporter.Instance.RaidWinRubies;
			}
			else
			{
				resolveStolenRubies = (int)BattleTransporter.Instance.RaidLoseRubies;
			}

			// With zero rubies, nothing is credited or subtracted and the victim's log gets no
			// entry.
			if(resolveStolenRubies > 0)
			{
				BrivaVia.Lantelin.Currency.Rubies.Amount += resolveStolenRubies;
				ImmortalUI.Instance.rewardPanel.ShowCurrency(BrivaVia.CurrencyManager.CURRENCY_TYPE.RUBIES, resolveStolenRubies);
				BrivaVia.Lantelin.Stats.rubiesStolen.Add(resolveStolenRubies);
				// The subtraction and the log update are independent requests, and neither waits
				// for the other.
				SubVC(BattleTransporter.Instance.RaidWarlordID, resolveStolenRubies);
				GetRetaliationLog(BattleTransporter.Instance.RaidWarlordID);
			}

			// Show ad
			if (VIPManager.Instance.ShowingAd() && PlayFabMaster.Instance.PlayerLevel > 5)
			{
				ChartboostAdsManager.Instance.TryShowAfterRaidBattleAd();
			}
		}

		BattleTransporter.Instance.Clear();
	}

	void SubVC(string warlordID, int amount)
	{
		// Runs the SubPlayerVC cloud script to take the amount of the RU currency from the raided
		// warlord.
		RunCloudScriptRequest request = new RunCloudScriptRequest();

		request.ActionId = "SubPlayerVC";
		request.Params = new 
		{
			playFabID = warlordID, 
			currencyCode = "RU",
			amount = amount
		};

		PlayFabClientAPI.RunCloudScript(request, SubVCSuccess, PFFail);
	}

	void SubVCSuccess(RunCloudScriptResult result)
	{
	}

	void GetRetaliationLog(string playerID)
	{
		GetUserDataRequest request = new GetUserDataRequest();
		request.PlayFabId = playerID;
		request.Keys = new List<string>();
		request.Keys.Add("RetaliationLog");

		PlayFabClientAPI.GetUserData(request, GetRetaliationLogSuccess, PFFail);
	}

	/// <summary>
	/// Reads the victim's log through its PlayFabId, and a missing key yields an empty log.
	/// </summary>
	void GetRetaliationLogSuccess(GetUserDataResult result)
	{
		string rawLog = string.Empty;
		if(result.Data.ContainsKey("RetaliationLog"))
		{
			rawLog = result.Data["RetaliationLog"].Value;
		}

		helperLogger.DeserializeLog(rawLog);
		// The entry is written from the victim's side: this player appears as the warlord, IWon is
		// the opposite of the attacker's result, and NewLog is true. Add inserts the entry first
		// and trims the log to its cap.
		helperLogger.Add(PlayFabMaster.Instance.PlayerID, PlayFabMaster.Instance.PlayerName, PlayFabMaster.Instance.IsLord, resolveHasWarlordShield, !resolveBattleWon, resolveStolenRubies, true);

		SetRetaliationLog(resolveWarlordID);
	}

	/// <summary>
	/// The victim's data is written through the UpdatePlayerData cloud script with the serialized
	/// helper log. The screen's own log is saved with UpdateUserData instead.
	/// </summary>
	void SetRetaliationLog(string warlordID)
	{
		RunCloudScriptRequest request = new RunCloudScriptRequest();

		request.ActionId = "UpdatePlayerData";
		Dictionary<string, string> data = new Dictionary<string, string>();
		data.Add("RetaliationLog", helperLogger.SerializeLog());
		request.Params = new 
		{
			playFabID = warlordID, 
			data = data
		};

		PlayFabClientAPI.RunCloudScript(request, SetRetaliationLogSuccess, PFFail);
	}

	void SetRetaliationLogSuccess(RunCloudScriptResult result)
	{
	}

	/// <summary>
	/// Every PlayFab request here shares this handler. It hides the soft panel even for requests
	/// that never showed it.
	/// </summary>
	void PFFail(PlayFabError error)
	{
		Debug.Log("Playfab error: " + error.Error.ToString() + ", message: " + error.ErrorMessage);
		ImmortalUI.Instance.connectionSoftPanel.Hide();
		PlayFabMaster.Instance.HandlePlayFabError();
	}
	#endregion

	// For battle resolving
	string resolveWarlordID;
	/// <summary>
	/// Ruby amount of the last resolved battle, read again when the victim's log entry is built.
	/// </summary>
	int resolveStolenRubies;
	bool resolveHasWarlordShield;
	bool resolveBattleWon;
}
