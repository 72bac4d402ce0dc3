/*
 * One buyable slot of the raids market, combining a price in up to four currencies with an item
 * behaviour that draws and grants the goods. A tap checks all four balances, then charges rubies
 * through SubtractCurrency. Only when that reports success are the other currencies deducted
 * directly, a limited item marked sold out and the item granted. Refresh redraws the prices and
 * swaps the price block for a sold-out marker.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using BrivaVia;

public class RaidsMarketItem : MonoBehaviour 
{
	// FIELDS: --------------------------------------------
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt rubyPrice = (ObscuredInt) 1000;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt gemsPrice = (ObscuredInt) 0;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt goldPrice = (ObscuredInt) 0;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt ticketPrice = (ObscuredInt) 1000;

	public RaidsMarketItem_BaseClass item;
	public UnityEngine.GameObject soldOutGO;
	public UnityEngine.GameObject priceGO;
	public UnityEngine.GameObject gemsPriceGO;
	public UnityEngine.GameObject goldPriceGO;
	public UnityEngine.GameObject ticketsPriceGO;
	
	public UnityEngine.UI.Text rubyPriceText;
	public UnityEngine.UI.Text gemsPriceText;
	public UnityEngine.UI.Text goldPriceText;
	public UnityEngine.UI.Text ticketPriceText;
	public UnityEngine.UI.Text titleText;
	public UnityEngine.UI.Text descriptionText;

	/// <summary>
	/// A negative id, such as the default -1, means the slot is never sold out unless forced. Ids
	/// of zero and above are looked up in PlayFabMaster.
	/// </summary>
	public int soldOutID = -1;

	private bool showSoldOutForced;
	public bool ShowSoldOutForced
	{
		get { return showSoldOutForced; }
		set { showSoldOutForced = value; }
	}
	//--------------------------------------------------


	// PUBLIC METHODS: -------------------------------
	public void Refresh()
	{
		item.Refresh();

		rubyPriceText.text = Lantelin.Utils.GetFormatedAmount(rubyPrice);
		gemsPriceText.text = Lantelin.Utils.GetFormatedAmount(gemsPrice);
		goldPriceText.text = Lantelin.Utils.GetFormatedAmount(goldPrice);
		ticketPriceText.text = Lantelin.Utils.GetFormatedAmount(ticketPrice);
		
		// The ruby price text is always set and has no toggle here. The other three price blocks
		// appear only for prices above zero.
		gemsPriceGO.SetActive(gemsPrice > 0);
		goldPriceGO.SetActive(goldPrice > 0);
		ticketsPriceGO.SetActive(ticketPrice > 0);
		
		// Example: if PlayFabMaster reports soldOutID 2 as sold out, or ShowSoldOutForced is true,
		// the price is hidden and the sold-out marker is shown.
		bool soldOut = ShowSoldOutForced || (soldOutID >= 0 && PlayFabMaster.Instance.IsRaidsMarketSoldOut(soldOutID)); 
		soldOutGO.SetActive(soldOut);
		priceGO.SetActive(!soldOut);
	}
	//-----------------------------------------------


	// UI METHODS: -----------------------------
	public void BuyItemTapped()
	{
		if(HasEnoughMoney())
		{
			ImmortalUI.Instance.connectionPanel.Show();
			Pay();
		}
	}
	//-----------------------------------------


	// PRIVATE METHODS: ---------------------------------
	private bool HasEnoughMoney()
	{
		// All four currencies must cover their prices; a zero price passes for any non-negative
		// balance.
		return Lantelin.Currency.Rubies.Amount >= rubyPrice && Lantelin.Currency.Gems.Amount >= gemsPrice && Lantelin.Currency.Gold.Amount >= goldPrice && Lantelin.Currency.Tickets.Amount >= ticketPrice;
	}
	
	private void Pay()
	{
		AudioMaster.Instance.PlayCashManipulation();
		// Rubies are charged even when rubyPrice is zero, because this call is what drives Paid.
		Lantelin.Currency.Rubies.SubtractCurrency(rubyPrice, Paid);
	}
	
	private void Paid(bool paid)
	{
		if(paid)
		{
			// These deductions run only after the ruby payment succeeded, so a failed ruby charge
			// leaves gems, gold and tickets untouched.
			if(gemsPrice > 0)
			{
				Lantelin.Currency.Gems.Amount -= gemsPrice;
			}
			
			if(goldPrice > 0)
			{
				Lantelin.Currency.Gold.Amount -= goldPrice;
			}
			
			if(ticketPrice > 0)
			{
				Lantelin.Currency.Tickets.Amount -= ticketPrice;
			}
			
			if(soldOutID >= 0)
			{
				PlayFabMaster.Instance.UpdateRaidsMarketSoldOut(soldOutID);
			}
			
			item.GrantItem();
			// Redraws the slot so that an item just marked sold out shows its marker.
			Refresh();
		}
		
		// Runs on success and failure alike, closing the panel opened by BuyItemTapped.
		ImmortalUI.Instance.connectionPanel.Hide(1f);
	}	
	//----------------------------------------------
}
