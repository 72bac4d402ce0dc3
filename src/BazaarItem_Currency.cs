/*
 * A reward that adds a fixed amount of one currency. Start shows only the icon matching the
 * configured type, so a type without an icon here, such as tickets, leaves every icon hidden. It
 * writes the same formatted amount into all five labels. GrantItem plays a sound, adds the amount
 * to that currency's balance and shows the gain on the reward panel.
 */
using UnityEngine;
using CurrencyManager = BrivaVia.CurrencyManager;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using BrivaVia;



	public class BazaarItem_Currency : AbstractBazaarItem
	{
		public CurrencyManager.CURRENCY_TYPE currencyType;

		public GameObject currencyIcon_gold;
		public GameObject currencyIcon_gems;
		public GameObject currencyIcon_food;
		public GameObject currencyIcon_freeSpin;
		public GameObject currencyIcon_dust;
		
		public Text amountText_Gold;
		public Text amountText_Gems;
		public Text amountText_Food;
		public Text amountText_FreeSpins;
		public Text amountText_Dust;

		/// <summary>
		/// Uses the anti-cheat library's ObscuredInt, which keeps the value encrypted in memory
		/// instead of as a plain int.
		/// </summary>
		public ObscuredInt currencyAmount = 500;
		
		private void Start()
		{
			currencyIcon_gold.SetActive(currencyType == CurrencyManager.CURRENCY_TYPE.GOLD);
			currencyIcon_gems.SetActive(currencyType == CurrencyManager.CURRENCY_TYPE.GEMS);
			currencyIcon_food.SetActive(currencyType == CurrencyManager.CURRENCY_TYPE.FOOD);
			currencyIcon_freeSpin.SetActive(currencyType == CurrencyManager.CURRENCY_TYPE.FREE_SPINS);
			currencyIcon_dust.SetActive(currencyType == CurrencyManager.CURRENCY_TYPE.DUST);
			
			string amstStr = BrivaVia.Lantelin.Utils.GetFormatedAmount(currencyAmount);
			
			amountText_Gold.text = amstStr;
			amountText_Gems.text = amstStr;
			amountText_Food.text = amstStr;
			amountText_FreeSpins.text = amstStr;
			amountText_Dust.text = amstStr;
		}
		
		public override void GrantItem()
		{
			AudioMaster.Instance.PlayCashManipulation();
			Lantelin.Currency.GetCurrency(currencyType).Amount += currencyAmount;
			ImmortalUI.Instance.rewardPanel.ShowCurrency(currencyType, currencyAmount);
		}
	}
