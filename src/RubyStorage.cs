/*
 * Shows the player's rubies spread across cart objects and a fill bar, and redraws whenever the
 * rubies currency changes while the object is enabled. The storage level sets how many carts are
 * visible and the total capacity. That capacity is split evenly across the visible carts, which
 * are filled from the first cart onward.
 */
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using DarkTonic.MasterAudio;
using BrivaVia;

public class RubyStorage : MonoBehaviour
{
	public Text lvlText;
	public EnergyBar storageBar;
	public RubyCart[] carts;
	
	/// <summary>
	/// Subscribes before the first Refresh so that no change is missed. OnDisable removes the
	/// handler, so a disabled storage does not redraw.
	/// </summary>
	protected void OnEnable()
	{
		Lantelin.Currency.Rubies.CurrencyChanged += Refresh;
		Refresh();
	}
	
	protected void OnDisable()
	{
		if (Lantelin.Currency != null && Lantelin.Currency.Rubies != null)
		{
			Lantelin.Currency.Rubies.CurrencyChanged -= Refresh;
		}
	}
	
	public void Refresh ()
	{
		// Calculate Visible Carts
		int visibleCarts = Mathf.Clamp(GetVisibleCartsCount(), 0, carts.Length);
		for (int i = 0; i < carts.Length; i++)
		{
			carts[i].gameObject.SetActive(i < visibleCarts);
		}
		
		// Set Capacity in Carts
		int maxCapacity = PlayFabMaster.Instance.GetRubyStorageCapacity((int)PlayFabMaster.Instance.RubyStorageLvl);
		// Integer division: a capacity of 600 over 3 visible carts gives 200 each. Hidden carts
		// get the same capacity but no rubies.
		int perCartCapacity = maxCapacity / visibleCarts;
		foreach (RubyCart cart in carts)
		{
			cart.Capacity = perCartCapacity;
		}
		
		// Set Rubies in Carts
		int rest = Mathf.Min(Lantelin.Currency.Rubies.Amount, maxCapacity);
		// Fills the carts in order: with 450 rubies and 200 per cart, the carts hold 200, 200 and
		// 50.
		for (int i = 0; i < visibleCarts; i++)
		{
			int current = Mathf.Min(carts[i].Capacity, rest);
			carts[i].Rubies = current;
			rest -= current;
		}
		
		// Update the Storage Bar
		storageBar.valueMin = 0;
		storageBar.valueMax = maxCapacity;
		// The bar never shows more than full capacity, even when the rubies amount is higher.
		storageBar.valueCurrent = Mathf.Min(Lantelin.Currency.Rubies.Amount, maxCapacity);
		
		// Update the Level Text
		lvlText.text = "" + PlayFabMaster.Instance.RubyStorageLvl;
	}
	
	/// <summary>
	/// Levels 1 to 5 show that many carts, levels 6 to 10 show 6, and any other level logs a
	/// message and shows 1. The result is then limited to the number of cart objects; for example,
	/// level 8 with 4 carts shows 4.
	/// </summary>
	private int GetVisibleCartsCount ()
	{
		int carts = 1;
		switch (PlayFabMaster.Instance.RubyStorageLvl)
		{
			case 1: carts = 1; break;
			case 2: carts = 2; break;
			case 3: carts = 3; break;
			case 4: carts = 4; break;
			case 5: carts = 5; break;
			case 6: carts = 6; break;
			case 7: carts = 6; break;
			case 8: carts = 6; break;
			case 9: carts = 6; break;
			case 10: carts = 6; break;
			default: Debug.Log("Unknown ruby storage level: " + PlayFabMaster.Instance.RubyStorageLvl ); carts = 1; break;
		};
		
		return Mathf.Clamp(carts, 1, this.carts.Length);
	}
}
