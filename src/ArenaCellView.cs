/*
 * Fills one arena leaderboard row from an ArenaScrollerData item. It shows rank, name and valor,
 * tints and outlines the name by rank, and keeps the player ID and name so that Tapped can hand
 * them to the callback given in SetData.
 */
using EnhancedUI.EnhancedScroller;
using System;
using UnityEngine;
using UnityEngine.UI;

public class ArenaCellView : EnhancedScrollerCellView {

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
	/// Each call overwrites every shown value and the tap callback, so a cell reused for another
	/// row keeps nothing from the last one.
	/// </summary>
	public void SetData (ArenaScrollerData data, Action<string, string> onTapAction) {

		nameText.text = data.PlayerName;
		valorText.text = "" + data.Valor;
		rankText.text = "" + data.Rank;

		nameText.color = GetRankColor (data.Rank);

		nameOutline.effectDistance = GetRankOutline (data.Rank);

		playerID = data.PlayerID;
		playerName = data.PlayerName;

		OnTapAction = onTapAction;
	}

	private Color GetRankColor (int rank){
		switch (rank) {
		case 1:
			return rank1Color;
		case 2:
			return rank2Color;
		case 3:
			return rank3Color;
		default:
			return otherRanksColor;
		}
	}
	/// <summary>
	/// Outline thickness falls with rank: 3 for rank 1, 2 for rank 2, and 1 for rank 3 and every
	/// lower rank.
	/// </summary>
	private Vector2 GetRankOutline (int rank) {
		switch (rank) {
		case 1:
			return new Vector2 (3, 3);
		case 2:
			return new Vector2 (2, 2);
		case 3:
			return new Vector2 (1, 1);
		default:
			return new Vector2 (1, 1);
		}
	}

	/// <summary>
	/// Does nothing until SetData has supplied a callback.
	/// </summary>
	public void Tapped () {
		if(OnTapAction != null)
			OnTapAction(playerID, playerName);
	}
}
