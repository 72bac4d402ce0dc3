/*
 * Admin leaderboard screen backed by PlayFab. Show fires three leaderboard requests (VIP, seasonal
 * valor and gems on hand), each for the top 100 entries, and hands each result to its own scroller
 * controller. Tapping a row stores the player's ID and name, fetches their PlayerLevel and
 * CardBuild user data, and opens the admin player view. Two admin routines fetch the VIP or gems
 * board and use a cloud script to reset to 0 every listed player whose value is above a fixed cap.
 */
using PlayFab;
using PlayFab.ClientModels;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LeaderboardsScreen : MonoBehaviour
{
	public GameObject							panel;
	public LeaderboardsScrollerController		vipController;
	public LeaderboardsScrollerController		valorController;
	public LeaderboardsScrollerController		gemsOnHandController;

	/// <summary>
	/// These are kept so the user-data callback can pass the tapped player's name and ID on. A
	/// later tap overwrites them before the earlier response arrives.
	/// </summary>
	string lastTappedPlayerName					= "Unknown";
	string lastTappedPlayerID					= "Unknown";

	//---------------------------------------
	// PUBLIC
	//---------------------------------------
	public void Show()
	{
		LoadLeaderboards();
		panel.SetActive(true);
	}

	public void Hide()
	{
		panel.SetActive(false);
	}

	//---------------------------------------
	// PRIVATE
	//---------------------------------------
	#region LEADERBOARD
	void LoadLeaderboards()
	{
		LoadLeaderboardVIP();
		LoadLeaderboardValor();
		LoadLeaderboardGemsOnHand();
	}

	void LoadLeaderboardValor()
	{
		GetLeaderboardRequest req		= new GetLeaderboardRequest();
		// The valor board is per arena season, so its statistic name is the current season
		// followed by "_Valor".
		req.StatisticName				= PlayFabMaster.Instance.ArenaSeason + "_Valor";
		req.StartPosition				= 0;
		req.MaxResultsCount				= 100;

		ImmortalUI.Instance.connectionPanel.Show();
		PlayFabClientAPI.GetLeaderboard(req, GetLeaderboardValorSuccess, GetLeaderboardFailure);
	}

	void GetLeaderboardValorSuccess(GetLeaderboardResult result)
	{
		ImmortalUI.Instance.connectionPanel.Hide();
		valorController.FillLeaderBoard(result.Leaderboard);
	}

	void LoadLeaderboardVIP()
	{
		GetLeaderboardRequest req		= new GetLeaderboardRequest();
		req.StatisticName				= "VP_Stat";
		req.StartPosition				= 0;
		req.MaxResultsCount				= 100;

		ImmortalUI.Instance.connectionPanel.Show();
		PlayFabClientAPI.GetLeaderboard(req, GetLeaderboardVIPSuccess, GetLeaderboardFailure);
	}

	void GetLeaderboardVIPSuccess(GetLeaderboardResult result)
	{
		ImmortalUI.Instance.connectionPanel.Hide();
		vipController.FillLeaderBoard(result.Leaderboard);
	}

	void LoadLeaderboardGemsOnHand()
	{
		GetLeaderboardRequest req		= new GetLeaderboardRequest();
		req.StatisticName				= "GE_Stat";
		req.StartPosition				= 0;
		req.MaxResultsCount				= 100;

		ImmortalUI.Instance.connectionPanel.Show();
		PlayFabClientAPI.GetLeaderboard(req, GetLeaderboardGemsOnHandSuccess, GetLeaderboardFailure);
	}

	void GetLeaderboardGemsOnHandSuccess(GetLeaderboardResult result)
	{
		ImmortalUI.Instance.connectionPanel.Hide();
		gemsOnHandController.FillLeaderBoard(result.Leaderboard);
	}

	/// <summary>
	/// Shared failure path for every leaderboard fetch, including the clean routines' fetches: it
	/// hides the connection panel, logs, and hands off to PlayFabMaster.
	/// </summary>
	void GetLeaderboardFailure(PlayFabError error)
	{
		ImmortalUI.Instance.connectionPanel.Hide();
		Debug.LogWarning	("LeaderboardsScreen - GetLeaderboardFailure() - Error: " + error.Error.ToString() + " ErrorMessage: " + error.ErrorMessage + " HttpCode: " + error.HttpCode);
		PlayFabMaster.Instance.HandlePlayFabError();
	}
	#endregion

	#region PLAYER_DATA
	/// <summary>
	/// Called by the scroller controllers when a row is tapped.
	/// </summary>
	public void LeaderboradsCellViewTapped(string playerID, string playerName)
	{
		lastTappedPlayerID				= playerID;
		lastTappedPlayerName			= playerName;
		LoadPlayerData(playerID);
	}

	void LoadPlayerData(string playerID)
	{
		GetUserDataRequest req		= new GetUserDataRequest();
		req.PlayFabId				= playerID;
		req.Keys					= new List<string>();
		req.Keys.Add("PlayerLevel");
		req.Keys.Add("CardBuild");

		ImmortalUI.Instance.connectionPanel.Show();
		PlayFabClientAPI.GetUserData(req, UserDataReceived, UserDataFailed);
	}

	void UserDataReceived(GetUserDataResult result)
	{
		ImmortalUI.Instance.connectionPanel.Hide();

		// Missing keys fall back to level 1 and an empty card build; int.Parse throws a
		// FormatException if the stored level is not an integer.
		int playerLevel					= result.Data.ContainsKey("PlayerLevel") ? int.Parse(result.Data["PlayerLevel"].Value) : 1;
		string cardBuild				= result.Data.ContainsKey("CardBuild") ? result.Data["CardBuild"].Value : string.Empty;

		// Opens the admin player view with the name and ID remembered at tap time.
		AdminManager.Instance.Gui.adminPlayerView.Show(lastTappedPlayerName, playerLevel, cardBuild, lastTappedPlayerID);
	}

	void UserDataFailed(PlayFabError error)
	{
		ImmortalUI.Instance.connectionPanel.Hide();
		Debug.Log("LeaderboardsScreen - UserDataFailed() - Error: " + error.Error.ToString() + " ErrorMessage: " + error.ErrorMessage + " HttpCode: " + error.HttpCode);
		PlayFabMaster.Instance.HandlePlayFabError();
	}
	#endregion

	/// <summary>
	/// Clean functions for admin routines.
	/// </summary>

	#region CLEAN_LEADERBOARD_VIP
	public void CleanLeaderboardVIP()
	{
		GetLeaderboardRequest req		= new GetLeaderboardRequest();
		req.StatisticName				= "VP_Stat";
		req.StartPosition				= 0;
		req.MaxResultsCount				= 100;

		ImmortalUI.Instance.connectionPanel.Show();
		PlayFabClientAPI.GetLeaderboard(req, CleanLeaderboardVIPSuccess, GetLeaderboardFailure);
	}

	void CleanLeaderboardVIPSuccess(GetLeaderboardResult result)
	{
		// The connection panel shown by the fetch stays up until the coroutine finishes.
		StartCoroutine(CleanLeaderboardVIPCoroutine(result.Leaderboard));
	}

	IEnumerator CleanLeaderboardVIPCoroutine(List<PlayerLeaderboardEntry> leaderboards)
	{
		foreach (PlayerLeaderboardEntry entry in leaderboards) 
		{
			// Only the fetched top 100 are checked, and only values above 666000 are reset: 700000
			// is reset, 666000 is left.
			if (entry.StatValue > 666000) 
			{
				Debug.Log("Cleaning: " + entry.PlayFabId + " - " + entry.StatValue);

				ResetVP_Stat(entry.PlayFabId);
				// Waits one second after each reset, so the cloud script calls are spaced out
				// rather than all sent in one frame.
				yield return new WaitForSeconds	(1.0f);
			}
			else	Debug.Log("Not toughing: " + entry.PlayFabId + " - " + entry.StatValue);
		}
		ImmortalUI.Instance.connectionPanel.Hide();
	}
	#endregion

	#region CLEAN_LEADERBOARD_GE
	public void CleanLeaderboardGemsOnHand()
	{
		GetLeaderboardRequest req		= new GetLeaderboardRequest();
		req.StatisticName				= "GE_Stat";
		req.StartPosition				= 0;
		req.MaxResultsCount				= 100;

		ImmortalUI.Instance.connectionPanel.Show();
		PlayFabClientAPI.GetLeaderboard(req, CleanLeaderboardGemsOnHandSuccess, GetLeaderboardFailure);
	}

	void CleanLeaderboardGemsOnHandSuccess(GetLeaderboardResult result)
	{
		StartCoroutine(CleanLeaderboardGemsOnHandCoroutine(result.Leaderboard));
	}

	IEnumerator CleanLeaderboardGemsOnHandCoroutine(List<PlayerLeaderboardEntry> leaderboards)
	{
		foreach (PlayerLeaderboardEntry entry in leaderboards) 
		{
			// Same as the VIP clean, but with a 600000 cap on the gems statistic.
			if (entry.StatValue > 600000) 
			{
				Debug.Log("Cleaning: " + entry.PlayFabId + " - " + entry.StatValue);

				ResetGE_Stat(entry.PlayFabId);
				yield return new WaitForSeconds	(1.0f);
			}
			else	Debug.Log("Not toughing: " + entry.PlayFabId + " - " + entry.StatValue);
		}
		ImmortalUI.Instance.connectionPanel.Hide();
	}
	#endregion

	#region CLEAN_PLAYER
	void ResetVP_Stat(string playerID)
	{
		UpdatePlayerStat(playerID, "VP_Stat", 0);
	}

	void ResetGE_Stat(string playerID)
	{
		UpdatePlayerStat(playerID, "GE_Stat", 0);
	}

	/// <summary>
	/// Runs the cloud script action UpdatePlayerStatistics with the player ID and a one-entry
	/// statistic map, for example VP_Stat mapped to 0. The result is only logged, and the
	/// connection panel is not touched.
	/// </summary>
	void UpdatePlayerStat(string playerID, string statName, int value)
	{
		var request						= new RunCloudScriptRequest();
		request.ActionId				= "UpdatePlayerStatistics";
		Dictionary<string, int> stats	= new Dictionary<string, int>();
		stats.Add						(statName, value);
		request.Params					= new
		{
			PlayerID					= playerID,
			Statistics					= stats
		};
		PlayFabClientAPI.RunCloudScript	(request, RunCloudScriptSuccess, RunCloudScriptFail);
	}

	void RunCloudScriptSuccess(RunCloudScriptResult result)
	{
		Debug.Log("RunCloudScriptSuccess");
	}

	void RunCloudScriptFail(PlayFabError error)
	{
		Debug.Log("RunCloudScriptFail - Error: " + error.Error.ToString() + " ErrorMessage: " + error.ErrorMessage + " HttpCode: " + error.HttpCode);
	}
	#endregion
}
