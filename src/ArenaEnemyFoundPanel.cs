/*
 * Shows an arena opponent before a match. Show writes the name, level, rank and win/lose rewards,
 * turns the card build string into card definitions for the slot views, resets the high-bet toggle
 * and then activates the panel. Hide clears every slot before hiding.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ArenaEnemyFoundPanel : MonoBehaviour {

	public GameObject panel;

	public Text playerNameText;
	public Text playerLvlText;
	public Text playerRankText;

	public Text winXPRewardText;
	public Text winValorRewardText;

	public Text loseXPRewardText;
	public Text loseValorRewardText;

	public Toggle highBetToggle;

	public PlayerViewCardSlot[] cardSlots;

	public void Show (string playerName, int playerLvl, int playerRank, string cardBuild, int winXPReward, int winValorReward, int loseXPReward, int loseValorReward) {

		playerNameText.text = playerName;
		playerLvlText.text = "" + playerLvl;
		playerRankText.text = "" + playerRank;

		RefreshRewards (winXPReward, winValorReward, loseXPReward, loseValorReward);

		// Cards are written into slots by index, so card i goes to cardSlots[i]. Slots past the
		// list's length keep what they held, which is why Hide clears them all.
		RefreshCardSlots (CardSerializer.DeserializeCards(cardBuild));

		// The high-bet choice starts off on every showing.
		highBetToggle.isOn = false;

		panel.SetActive (true);
	}

	public void Hide () {
		ClearCardSlots ();
		panel.SetActive (false);
	}

	private void RefreshCardSlots (List<CardDefinition> cardDefinitions){

		for (int i = 0; i < cardDefinitions.Count; i++) {
			cardSlots[i].SetCard(cardDefinitions[i]);
		}
	}

	private void ClearCardSlots (){
		foreach (var cs in cardSlots) {
			cs.Clear();
		}
	}

	/// <summary>
	/// Lost valor is shown with a minus sign while lost XP keeps a plus, e.g. 10 and 5 give "+10"
	/// and "-5".
	/// </summary>
	public void RefreshRewards (int winXPReward, int winValorReward, int loseXPReward, int loseValorReward){
		winXPRewardText.text = "+" + winXPReward;
		winValorRewardText.text = "+" + winValorReward;

		loseXPRewardText.text = "+" + loseXPReward;
		loseValorRewardText.text = "-" + loseValorReward;
	}
}
