/*
 * Offers its deal only while the player's balance of the chosen currency is inside the inclusive
 * band. With the defaults of 100 to 150 gems, a balance of 150 qualifies but 151 does not.
 */
using UnityEngine;
using CurrencyManager = BrivaVia.CurrencyManager;
using static BrivaVia.Lantelin;



	public class SpecialBazaarDealer_CurrencyBand : AbstractSpecialBazaarDealer
	{
		public BazaarDeal deal;
		
		public CurrencyManager.CURRENCY_TYPE currency = CurrencyManager.CURRENCY_TYPE.GEMS;
		public int minCurrencyAmount = 100;
		public int maxCurrencyAmount = 150;
		
		public override bool HasDeal()
		{
			int currencyAmount = Currency.GetCurrency(currency).Amount;
			return currencyAmount >= minCurrencyAmount && currencyAmount <= maxCurrencyAmount;
		}
		public override BazaarDeal GetDeal()
		{
			return deal;
		}
	}
