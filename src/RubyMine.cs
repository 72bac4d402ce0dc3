/*
 * Shows the rubies waiting in the mine and the mine level, and moves those rubies into the
 * player's rubies on claim. ClaimTapped records the mine count and then empties the mine currency.
 * Only when that payment succeeds does MineClaimed add the recorded count, capped at storage
 * capacity, and refresh.
 */
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using DarkTonic.MasterAudio;
using BrivaVia;

public class RubyMine : MonoBehaviour
{
	public GameObject claimButton;
	public Text claimAmountText;
	public Text lvlText;
	
	/// <summary>
	/// The success flag is ignored; the display always re-reads the mine count and level.
	/// </summary>
	public void Refresh (bool success = true)
	{
		int rubies = PlayFabMaster.Instance.GetRubiesInMine ();
		claimAmountText.text = "" + rubies;
		claimButton.SetActive (rubies > 0);
		
		lvlText.text = "" + PlayFabMaster.Instance.RubyMineLvl;
	}
	
	private int rubiesInMine;
	public void ClaimTapped()
	{
		// The count is stored in a field because MineClaimed runs later as a callback and needs it
		// after the mine currency is emptied.
		rubiesInMine = PlayFabMaster.Instance.GetRubiesInMine();
		if (rubiesInMine > 0)
		{
			AudioMaster.Instance.PlayCashManipulation();
			Lantelin.Currency.RubyMine.SubtractCurrency(Lantelin.Currency.RubyMine.Amount, MineClaimed);
		}
	}
	
	private void MineClaimed(bool paid)
	{
		if (paid)
		{
			// Rubies beyond storage capacity are dropped: holding 80 with 50 claimed and a
			// capacity of 100 leaves 100.
			int newRubies = Mathf.Min(Lantelin.Currency.Rubies.Amount + rubiesInMine, PlayFabMaster.Instance.GetRubyStorageCapacity((int)PlayFabMaster.Instance.RubyStorageLvl));
			Lantelin.Currency.Rubies.Amount = newRubies;
			rubiesInMine = 0;
			AudioMaster.Instance.PlayCashManipulation();
		}
		Refresh();
	}
}
