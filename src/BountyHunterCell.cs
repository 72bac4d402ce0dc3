/*
 * Displays one leaderboard row. SetData fills the rank, name and stat texts, colours and outlines
 * the name by rank, and stores the player's id and name so that Tapped can later hand them to the
 * callback supplied with the data.
 */
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using DarkTonic.MasterAudio;
using BrivaVia;

public class BountyHunterCell : MonoBehaviour
{
	public Text rankText;
	public Text nameText;
	public Text valorText;
	public Outline nameOutline;
	
	public Color rank1Color;
	public Color rank2Color;
	public Color rank3Color;
	public Color otherRanksColor;
	
	private string playerID;
	private string playerName;
	private Action<string, string> OnTapAction;
	
	/// <summary>
	/// Does nothing when nameText is unassigned, which leaves the previous id, name and callback in
	/// place.
	/// </summary>
	public void SetData(string playerID, string playerName, int rank, int statValue, Action<string, string> onTapAction)
	{
		if (nameText != null)
		{
			this.nameText.text = playerName;
			this.valorText.text = "" + statValue;
			this.rankText.text = "" + rank;
			
			this.nameText.color = GetRankColor(rank);
			this.nameOutline.effectDistance = GetRankOutline(rank);
			
			this.playerID = playerID;
			this.playerName = playerName;
			
			OnTapAction = onTapAction;
		}
	}
	
	private Color GetRankColor(int rank)
	{
		switch (rank)
		{
			case 1: 	return rank1Color;
			case 2: 	return rank2Color;
			case 3: 	return rank3Color;
			default: return otherRanksColor;
		}
	}
	
	/// <summary>
	/// Rank 1 gets a 3x3 outline and rank 2 gets 2x2. Rank 3 and every other rank share 1x1.
	/// </summary>
	private Vector2 GetRankOutline(int rank)
	{
		switch (rank)
		{
			case 1: 	return new Vector2(3, 3);
			case 2: 	return new Vector2(2, 2);
			case 3: 	return new Vector2(1, 1);
			default: return new Vector2(1, 1);
		}
	}
			
	/// <summary>
	/// Does nothing until SetData has supplied a callback.
	/// </summary>
	public void Tapped()
	{
		if (OnTapAction != null)
		{
			OnTapAction(playerID, playerName);
		}
	}
}
