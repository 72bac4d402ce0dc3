/*
 * Fetches another player's raid profile from PlayFab as three parallel requests: the account name,
 * user data with shield expiration and card build, and the ruby balance through a cloud script.
 * Each request clears its own flag before sending and sets it on success, and each success calls
 * the gate. Only when all three flags are set is the soft connection panel hidden and the stored
 * callback run. The loaded values are exposed through read-only properties for use once the
 * callback fires.
 */
using UnityEngine;
using BrivaVia;
using System.Collections.Generic;
using PlayFab.ClientModels;
using System;
using PlayFab;
using CodeStage.AntiCheat.ObscuredTypes;
using PlayFab.Internal;


public class WarlordLoader : MonoBehaviour 
{
	// FIELDS: -----------------------------------------------
	private Action OnLoaded;
	
	private bool key_warlordAccountLoaded;
	private bool key_warlordDataLoaded;
	private bool key_warlordCurrenciesLoaded;
	
	/// <summary>
	/// Stays MinValue when no expiration is stored, which counts as unshielded.
	/// </summary>
	private DateTime warlordShieldExpiration = DateTime.MinValue;
	//--------------------------------------------------------
	
	public string WarlordID { get; private set; }
	public string WarlordName { get; private set; }
	public ObscuredInt WarlordTotalRubies { get; private set; }
	public string WarlordCardBuild { get; private set; }
	public bool WarlordHasShield { get; private set; }
	
	
	// PUBLIC METHODS: ---------------------------------------
	public void LoadWarlord(string playerID, Action onLoaded)
	{
		OnLoaded = onLoaded;
		WarlordID = playerID;
		
		// All three requests go out before any answer arrives. The flag each one clears keeps the
		// gate shut until every answer has come back.
		LoadWarlordAccount();
		LoadWarlordData();
		LoadWarlordCurrencies();

		ImmortalUI.Instance.connectionSoftPanel.Show();
	}
	//---------------------------------------------------------
	
	
	// PRIVATE METHODS: -------------------------------------
	// Account:
	private void LoadWarlordAccount()
	{
		key_warlordAccountLoaded = false;
		PlayFabClientAPI.GetAccountInfo(new GetAccountInfoRequest { PlayFabId = WarlordID }, LoadWarlordAccountSuccess, PFFail);
	}
	
	private void LoadWarlordAccountSuccess(GetAccountInfoResult result)
	{
		// Falls back to No name when the player has no title display name.
		WarlordName = "No name";
		if(!string.IsNullOrEmpty(result.AccountInfo.TitleInfo.DisplayName))
		{
			WarlordName = result.AccountInfo.TitleInfo.DisplayName;
		}
		
		key_warlordAccountLoaded = true;
		TryPassGate_WarlordLoaded();
	}
	
	
	
	// Data:
	private void LoadWarlordData()
	{
		key_warlordDataLoaded = false;
		GetUserDataRequest request = new GetUserDataRequest();
		request.PlayFabId = WarlordID;
		request.Keys = new List<string>();
		request.Keys.Add("RaidsShieldExpiration");
		request.Keys.Add("CardBuild");
		PlayFabClientAPI.GetUserData(request, LoadWarlordDataSuccess, PFFail);
	}
	
	private void LoadWarlordDataSuccess(GetUserDataResult result)
	{
		warlordShieldExpiration = DateTime.MinValue;
		WarlordCardBuild = string.Empty;
		if(result.Data.ContainsKey("RaidsShieldExpiration"))
		{
			// The stored value is the long written by DateTime.ToBinary when a shield is bought,
			// turned back into a DateTime here.
			warlordShieldExpiration = DateTime.FromBinary(long.Parse(result.Data["RaidsShieldExpiration"].Value));
		}
		
		if(result.Data.ContainsKey("CardBuild"))
		{
			WarlordCardBuild = result.Data["CardBuild"].Value;
		}
			
		// Checks against the soft server time first. Only a shield that appears expired triggers a
		// full server time request to confirm.
		WarlordHasShield = DateTime.Compare(warlordShieldExpiration, Lantelin.ServerTime.GetSoftServerTime()) > 0;
		
		if(WarlordHasShield)
		{
			key_warlordDataLoaded = true;
			TryPassGate_WarlordLoaded();
		}
		else
		{
			Lantelin.ServerTime.GetServerTime(ServerTimeObtained);
		}
	}
	
	private void ServerTimeObtained(DateTime? serverTime)
	{
		if(serverTime.HasValue)
		{
			// Example: an expiration of 18:00 against a server time of 17:30 compares greater than
			// zero, so the warlord is shielded.
			WarlordHasShield = DateTime.Compare(warlordShieldExpiration, serverTime.Value) > 0;
			key_warlordDataLoaded = true;
			TryPassGate_WarlordLoaded();
		}
		else
		{
			// Without a server time, the data part stays unloaded and the shared failure handling
			// runs.
			PFFail(null);
		}
	}
	
	
	
	// Currencies:
	private void LoadWarlordCurrencies()
	{
		key_warlordCurrenciesLoaded = false;
		
		RunCloudScriptRequest request = new RunCloudScriptRequest {
			ActionId = "GetPlayerInventory",
			Params = new { PlayerPlayFabId = WarlordID }
		};
		PlayFabClientAPI.RunCloudScript(request, LoadWarlordCurrenciesSuccess, PFFail);
	}
	
	private void LoadWarlordCurrenciesSuccess(RunCloudScriptResult result)
	{
		// The cloud script returns inventory JSON, which is parsed into the client inventory
		// result type.
		var inventory = PlayFab.Json.JsonConvert.DeserializeObject<GetUserInventoryResult>(result.Results.ToString());

		// The virtual currency under key RU is taken as the warlord's total rubies.
		WarlordTotalRubies = (ObscuredInt) inventory.VirtualCurrency["RU"];

		key_warlordCurrenciesLoaded = true;
		TryPassGate_WarlordLoaded();
	}
	
	
	
	private void PFFail(PlayFabError error)
	{
		// Sets no flag, so after a failed request the gate stays closed and OnLoaded is not called
		// for this load.
		PlayFabMaster.Instance.HandlePlayFabError();
	}
	
	
	private void TryPassGate_WarlordLoaded()
	{
		// Order of arrival does not matter; whichever of the three successes comes last passes the
		// gate.
		if(key_warlordAccountLoaded && key_warlordDataLoaded && key_warlordCurrenciesLoaded)
		{
			ImmortalUI.Instance.connectionSoftPanel.Hide();
			if(OnLoaded != null) 
				OnLoaded();
		}
	}
	//-----------------------------------------------------
}
