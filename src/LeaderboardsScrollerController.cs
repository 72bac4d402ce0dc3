/*
 * Feeds PlayFab leaderboard entries into an EnhancedScroller. FillLeaderBoard turns the entries
 * into row data and reloads the scroller, which then calls back here for the cell count, a fixed
 * 45-unit height and recycled cell views. A tapped cell is forwarded to the owning
 * LeaderboardsScreen.
 */
using EnhancedUI.EnhancedScroller;
using EnhancedUI;
using UnityEngine;
using PlayFab.ClientModels;
using System.Collections.Generic;
using System;

public class LeaderboardsScrollerController : MonoBehaviour, IEnhancedScrollerDelegate
{
	#region member variables
	SmallList<LeaderboardsScrollerData>			data;

	public LeaderboardsScreen					leaderboardScreen;	
	public EnhancedScroller						scroller;	
	public LeaderboardsCellView					cellViewPrefab;
	#endregion

	#region PUBLIC
	public void FillLeaderBoard(List<PlayerLeaderboardEntry> leaderboard)
	{
		// The list is created on the first fill and reused after that; clearing it each time makes
		// a reload replace the rows rather than append to them.
		if (data == null)
			data						= new SmallList<LeaderboardsScrollerData>();

		data.Clear();
		foreach (PlayerLeaderboardEntry entry in leaderboard) 
		{
			LeaderboardsScrollerData leaderboardScrollerData
										= new LeaderboardsScrollerData();
			// Players with no display name are listed by their PlayFab ID.
			leaderboardScrollerData.PlayerName = string.IsNullOrEmpty(entry.DisplayName) ? entry.PlayFabId : entry.DisplayName;
			leaderboardScrollerData.Value = entry.StatValue;
			// PlayFab positions start at 0, so position 0 becomes rank 1.
			leaderboardScrollerData.Rank = entry.Position + 1;
			leaderboardScrollerData.PlayerID = entry.PlayFabId;

			data.Add(leaderboardScrollerData);
		}

		// tell the scroller to reload now that we have the data
		scroller.Delegate				= this;
		scroller.ReloadData();
	}

	void LeaderboradsCellTappedAction(string playerID, string playerName)
	{
		leaderboardScreen.LeaderboradsCellViewTapped(playerID, playerName);
	}
	#endregion

	#region IEnhancedScrollerDelegate
	public int GetNumberOfCells(EnhancedScroller scroller)
	{
		return data.Count;
	}
	
	public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
	{
		return 45f;
	}
	
	public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
	{
		LeaderboardsCellView cellView	= scroller.GetCellView(cellViewPrefab) as LeaderboardsCellView;

		cellView.SetData(data[dataIndex], LeaderboradsCellTappedAction);
		return cellView;
	}
	#endregion
}
