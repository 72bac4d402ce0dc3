/*
 * Sells an amount of one currency. GrantItem adds it to the player's balance and shows it in the
 * reward panel, and OnLocalization writes the formatted amount into the translated text.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using BrivaVia;
using I2.Loc;

public class RaidsMarketItem_Currency : RaidsMarketItem_BaseClass 
{
	// FIELDS: -------------------------------------
	public CurrencyManager.CURRENCY_TYPE type = CurrencyManager.CURRENCY_TYPE.GEMS;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt amount = (ObscuredInt) 1000;
	// ---------------------------------------------

	public override void Refresh()
	{
	}

	public override void GrantItem()
	{
		Lantelin.Currency.GetCurrency(type).Amount += amount;
		AudioMaster.Instance.PlayCashManipulation();
		ImmortalUI.Instance.rewardPanel.ShowCurrency(type, amount);
	}

	public void OnLocalization()
	{
		// An empty translation has no placeholder to fill, so it is left alone.
		if(string.IsNullOrEmpty(Localize.MainTranslation))
		{
			return;
		}

		// Replaces the {AMOUNT} placeholder with the amount formatted by GetFormatedAmount, for
		// example the default 1000.
		Localize.MainTranslation =  Localize.MainTranslation.Replace("{AMOUNT}", Lantelin.Utils.GetFormatedAmount(amount));
	}
	
}
