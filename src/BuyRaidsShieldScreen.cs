/*
 * Sells a timed raids shield for gems. Show prices the shield from the ruby storage level and
 * enables the buy button only if the player holds that many gems. BuyShieldTapped subtracts the
 * gems, and the payment callback then fetches server time, stores an expiration six hours later
 * and closes the panel. The price is kept in shieldPrice between Show and the tap, so Show must
 * run before a purchase.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using BrivaVia;

public class BuyRaidsShieldScreen : MonoBehaviour 
{
	// FIELDS: --------------------------------------------
	private const int SHIELD_DURATION_f = 6;
	
	public GameObject panel;
	public UnityEngine.UI.Button buyButton;
	public UnityEngine.UI.Text priceText;
	
	/// <summary>
	/// Filled by Show and read again by BuyShieldTapped, so the amount charged matches the price on
	/// screen.
	/// </summary>
	private ObscuredInt shieldPrice;
	private ObscuredDouble shieldDurationHours = (ObscuredDouble) SHIELD_DURATION_f;
	//-----------------------------------------------------


	// PUBLIC METHODS: --------------------------------
	public void Show()
	{
		shieldPrice = (ObscuredInt) GetRaidsShieldPrice();
		// Computed once per Show, which is why BuyShieldTapped checks the balance again at tap
		// time.
		buyButton.interactable = Lantelin.Currency.Gems.Amount >= shieldPrice;
		priceText.text = Lantelin.Utils.GetFormatedAmount(shieldPrice);
		
		panel.SetActive(true);
	}
	
	public void Hide(bool refreshRaidsShield = false)
	{
		if(refreshRaidsShield)
		{
			MultiPlayerManager.Instance.Gui.raidsScreen.raidsShield.Refresh();
		}
		
		panel.SetActive(false);
	}
	//-------------------------------------------------

	// PRIVATE METHODS: ----------------------------------
	private int GetRaidsShieldPrice()
	{
		// The price grows with storage level: level 3 costs 30 gems and level 10 costs 500. Any
		// other level, including 0, is logged and priced at 1000.
		switch((int) PlayFabMaster.Instance.RubyStorageLvl)
		{
			case 1:		return 10;
			case 2:		return 20;
			case 3:		return 30;
			case 4:		return 50;
			case 5:		return 65;
			case 6:		return 90;
			case 7:		return 130;
			case 8:		return 200;
			case 9:		return 300;
			case 10:	return 500;

			default:
			{
				Debug.Log("Unknown storage level: " + PlayFabMaster.Instance.RubyStorageLvl);
				return 1000;
			}
		}
	}
	//----------------------------------------------------


	// UI METHODS: -------------------------------
	public void BuyShieldTapped()
	{
		if(Lantelin.Currency.Gems.Amount >= shieldPrice)
		{
			Lantelin.Currency.Gems.SubtractCurrency(shieldPrice, ShieldBought);
			AudioMaster.Instance.PlayCashManipulation();
			// The blocking connection panel stays up until ShieldBought hides it on a failed
			// payment or TimeObtained hides it on success.
			ImmortalUI.Instance.connectionPanel.Show();
		}
	}
	//---------------------------------------------
	
	
	// PLAYFAB: --------------------------------------
	private void ShieldBought(bool paid)
	{
		if(paid == true)
		{
			// The expiration is based on server time rather than the device clock, which is the
			// same clock WarlordLoader compares it against.
			Lantelin.ServerTime.GetServerTime(TimeObtained);
		}
		else
		{
			ImmortalUI.Instance.connectionPanel.Hide();
		}
	}


	private void TimeObtained(DateTime? serverTime)
	{
		if(serverTime.HasValue)
		{
			// Example: server time 12:00 plus 6 hours gives 18:00. ToBinary stores this as a long,
			// which WarlordLoader reads back with DateTime.FromBinary.
			DateTime expirationTime = serverTime.Value.AddHours(shieldDurationHours);
			PlayFabMaster.Instance.UpdateRaidsShieldExpiration(expirationTime.ToBinary());
			
			Hide(true);
			ImmortalUI.Instance.connectionPanel.Hide();
			
			AudioMaster.Instance.PlayRaidsShieldBought();
			MultiPlayerManager.Instance.Gui.raidsScreen.raidsShield.ShowBuyParticles();
			
			Lantelin.Stats.raidsShieldsBought.Add(1);
		}
		else
		{
			// Without a server time, this requests it again by re-entering ShieldBought as paid.
			// That path only fetches the time and does not charge gems again.
			ShieldBought(true);
		}
	}
	//-----------------------------------------------------
}
