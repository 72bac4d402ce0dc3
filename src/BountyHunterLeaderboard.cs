/*
 * Fetches the top ten entries of one PlayFab statistic and fills the row cells with them, showing
 * a loading object while the request is in flight. Tapping a row remembers that player's name and
 * requests two user-data keys for that player. The reply opens the shared player view with the
 * remembered name, level and card build. A connection panel covers that second request and is
 * hidden on both success and failure.
 */
using PlayFab.ClientModels;
using PlayFab;
using UnityEngine;
using System.Collections.Generic;

public class BountyHunterLeaderboard : MonoBehaviour
{
	public BountyHunterCell[] ranks;
	public GameObject ranksGO;
	public GameObject loadingGO;
	
	private string lastTappedPlayerName = "Unknown";
	
	/// <summary>
	/// Hides the rows and shows the loading object first; the success or failure callback later
	/// sets both back.
	/// </summary>
	public void Refresh()
	{
		ranksGO.SetActive(false);
		loadingGO.SetActive(true);
		
		LoadLeaderBoardFromTop();
	}
	
	private void LoadLeaderBoardFromTop()
	{
		var leaderboardRequest = new GetLeaderboardRequest();
		leaderboardRequest.StatisticName = "Stats_GangsDefeated_overall_Stat";
		
		leaderboardRequest.StartPosition = 0;
		leaderboardRequest.MaxResultsCount = 10;
		
		PlayFabClientAPI.GetLeaderboard(leaderboardRequest, GetLeaderboardFromTopSuccess, GetLeaderboardFailure);
	}
	
	private void GetLeaderboardFromTopSuccess(GetLeaderboardResult result)
	{
		// Fills only as many cells as both the cells and the returned entries allow. With 10 cells
		// and 4 entries, cells 4 to 9 keep whatever they showed before.
		int leaderboardCount = Mathf.Min(ranks.Length, result.Leaderboard.Count);
		
		for (int i = 0; i < leaderboardCount; i++)
		{
			var item = result.Leaderboard[i];
			string name = (string.IsNullOrEmpty(item.DisplayName)) ? "Noname" : item.DisplayName;
			int statValue = item.StatValue;
			// Position is zero-based, so the entry at Position 0 shows as rank 1 and gets the rank
			// 1 colour and outline.
			int rank = item.Position+1;
			string playFabId = item.PlayFabId;
			
			ranks[i].SetData(playFabId, name, rank, statValue, TopBountyHunterCellTapped);
		}
		
		if (ranksGO != null)
		{
			ranksGO.SetActive(true);
		}
		
		if (loadingGO != null)
		{
			loadingGO.SetActive(false);
		}
	}
	
	private void GetLeaderboardFailure(PlayFabError error)
	{
		
		Debug.LogWarning("BountyHunterLeaderboard - GetLeaderboardFailure() - Error: " + error.Error.ToString() + " ErrorMessage: " + error.ErrorMessage + " HttpCode: " + error.HttpCode);
		
		// On failure the rows stay hidden instead of reappearing with their earlier contents.
		if (ranksGO != null)
		{
			ranksGO.SetActive(false);
		}
		
		if (loadingGO != null)
		{
			loadingGO.SetActive(false);
		}
	}
	
	
	
	private void TopBountyHunterCellTapped(string playerID, string playerName)
	{
		// The name is kept in a field because the user-data reply carries no display name. A
		// second tap before the reply arrives overwrites it.
		lastTappedPlayerName = playerName;
		LoadPlayerData(playerID);
	}
	
	
	// Player data
	
	private void LoadPlayerData(string playerID)
	{
		var request = new GetUserDataRequest(){
			PlayFabId = playerID,
			Keys = new List<string>()
		};
		request.Keys.Add("PlayerLevel");
		request.Keys.Add("CardBuild");
		
		ImmortalUI.Instance.connectionPanel.Show();
		
		PlayFabClientAPI.GetUserData(request, UserDataReceived, UserDataFailed);
	}
	
	private void UserDataReceived (GetUserDataResult result)
	{
		ImmortalUI.Instance.connectionPanel.Hide();
		
		// A missing key falls back to level 1 or an empty card build.
		int level = (result.Data.ContainsKey("PlayerLevel")) ? int.Parse(result.Data["PlayerLevel"].Value) : 1;
		string cards = (result.Data.ContainsKey("CardBuild")) ? result.Data["CardBuild"].Value : string.Empty;
		
		ImmortalUI.Instance.playerView.Show(lastTappedPlayerName, level, cards);
	}
	
	private void UserDataFailed (PlayFabError error)
	{
		ImmortalUI.Instance.connectionPanel.Hide();
		
		Debug.Log("ArenaScreen - UserDataFailed() - Error: " + error.Error.ToString() + " ErrorMessage: " + error.ErrorMessage + " HttpCode: " + error.HttpCode);
		PlayFabMaster.Instance.HandlePlayFabError();
	}
}
