/*
 * Plain row model for one leaderboard entry: player ID, shown name, rank and value.
 */
using UnityEngine;

public class LeaderboardsScrollerData
{
	#region PROPERTIES
	public string PlayerID
	{ get; set; }
	
	public string PlayerName 
	{ get; set; }

	public int Rank 
	{ get; set; }

	public int Value 
	{ get; set; }
	#endregion
}
