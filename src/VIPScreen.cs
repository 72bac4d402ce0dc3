/*
 * Shows the player's VIP level with a progress bar toward the next level, plus a pager of level
 * descriptions. Show opens the pager one level above the current level. The previous and next
 * buttons step from there, and RefreshVIPDescription clamps the level and stores it as the page
 * for the next step.
 */
using UnityEngine;
using UnityEngine.UI;
using static BrivaVia.Lantelin;
using BrivaVia;

public class VIPScreen : MonoBehaviour {

	public GameObject panel;

	[Header("Current VIP")]
	public Text currentVIPText;
	public EnergyBar vipProgressBar;
	public GameObject maxGO;

	[Header("VIP Description")]
	public Text vipDescTitle;
	public GameObject ownedVIP;
	public Text vipDescPoints;
	public GameObject[] vipDescriptions;
	public Button previousVIPLevelDescriptionButton;
	public Button nextVIPLevelDescriptionButton;
	private int actualVIPLvlDescriptionLevel = 0;

	public void Show () {
		RefreshCurrentVIP ();

		// Opens on the next level to reach; clamping turns this into the max level when the player
		// is already there.
		RefreshVIPDescription (VIPManager.Instance.VIPLevel + 1);

		panel.SetActive (true);
	}

	public void Hide () {
		panel.SetActive (false);
	}

	private void RefreshCurrentVIP () {
		currentVIPText.text = "VIP " + VIPManager.Instance.VIPLevel;

		// The bar spans from the points needed for the current level to those for the next, e.g.
		// from 100 to 300 with 200 points it is half full.
		vipProgressBar.valueMin = VIPManager.Instance.GetCurrentLevelRequiredPoints ();
		vipProgressBar.valueMax = VIPManager.Instance.GetNextLevelRequiredPoints ();
		vipProgressBar.valueCurrent = Lantelin.Currency.VIP.Amount;

		maxGO.SetActive ( VIPManager.Instance.VIPLevel >= VIPManager.Instance.VIP_MAX_LVL );
	}

	private void RefreshVIPDescription (int lvl){
		// Clamped to 1..VIP_MAX_LVL, e.g. 0 shows level 1.
		int clampedLvl = Mathf.Clamp (lvl, 1, VIPManager.Instance.VIP_MAX_LVL);
		vipDescTitle.text = "VIP " + clampedLvl;
		ownedVIP.SetActive (VIPManager.Instance.VIPLevel >= clampedLvl);
		vipDescPoints.text = Utils.GetFormatedAmount (VIPManager.Instance.GetLevelRequiredPoints (clampedLvl));

		for (int i = 0; i < vipDescriptions.Length; i++) {
			// vipDescriptions[i] is the description for level i+1, and only that one is active.
			vipDescriptions [i].SetActive (i + 1 == clampedLvl);
		}

		previousVIPLevelDescriptionButton.interactable = clampedLvl > 1;
		// The next button stops at MaxShownVIPLvl rather than at VIP_MAX_LVL.
		nextVIPLevelDescriptionButton.interactable = clampedLvl < MaxShownVIPLvl();

		actualVIPLvlDescriptionLevel = clampedLvl;
	}

	/// <summary>
	/// Below VIP level 10 the pager stops at 10; from level 10 on it reaches VIP_MAX_LVL.
	/// </summary>
	private int MaxShownVIPLvl (){
		if(VIPManager.Instance.VIPLevel >= 10)
			return VIPManager.Instance.VIP_MAX_LVL;
		return 10;
	}

	public void ShowPreviousVIPLevelDesc () {
		RefreshVIPDescription (actualVIPLvlDescriptionLevel - 1);
	}


	public void ShowNextVIPLevelDesc () {
		RefreshVIPDescription (actualVIPLvlDescriptionLevel + 1);
	}
}
