/*
 * A price that charges a fixed amount of gold, gems or food, optionally after a confirmation
 * dialog. PayForDeal checks the balance and reports failure at once if it is short. Otherwise it
 * shows the dialog or goes straight to ConfirmationConfirmed. ConfirmationConfirmed hands the
 * subtraction to the currency object, with TriggerDealPaid as the callback that reports the
 * result.
 */
using UnityEngine;
using UnityEngine.UI;
using CurrencyManager = BrivaVia.CurrencyManager;
using BrivaVia;
using CodeStage.AntiCheat.ObscuredTypes;



	public class BazaarPrice_Currency : AbstractBazaarPrice
	{
		public CurrencyManager.CURRENCY_TYPE currencyType;
		
		public GameObject currencyIcon_gold;
		public GameObject currencyIcon_gems;
		public GameObject currencyIcon_food;
		
		public Text amountText_Gold;
		public Text amountText_Gems;
		public Text amountText_Food;
		
		public bool confirmationNeeded;
		
		public ObscuredInt currencyAmount = 100;
		
		private void Start()
		{
			currencyIcon_gold.SetActive(currencyType == CurrencyManager.CURRENCY_TYPE.GOLD);
			currencyIcon_gems.SetActive(currencyType == CurrencyManager.CURRENCY_TYPE.GEMS);
			currencyIcon_food.SetActive(currencyType == CurrencyManager.CURRENCY_TYPE.FOOD);
			
			string amstStr = BrivaVia.Lantelin.Utils.GetFormatedAmount(currencyAmount);
			
			amountText_Gold.text = amstStr;
			amountText_Gems.text = amstStr;
			amountText_Food.text = amstStr;
		}
		
		public override void PayForDeal()
		{
			if (Lantelin.Currency.GetCurrency(currencyType).Amount >= currencyAmount)
			{
				if (confirmationNeeded)
				{
					ImmortalUI.Instance.confirmationScreen.Show(I2.Loc.ScriptLocalization.MM_Bazaar.AreYouSure, ConfirmationConfirmed, ConfirmationCancelled);
				}
				else
				{
					ConfirmationConfirmed();
				}
			}
			else
			{
				TriggerDealPaid(false);
			}
		}
		
		private void ConfirmationConfirmed()
		{
			// Checked again because the balance can change while the dialog is open.
			if (Lantelin.Currency.GetCurrency(currencyType).Amount >= currencyAmount)
			{
				AudioMaster.Instance.PlayCashManipulation();
				// The currency object reports success or failure through TriggerDealPaid, and
				// BazaarDeal then grants the item or reopens the deal.
				Lantelin.Currency.GetCurrency(currencyType).SubtractCurrency(currencyAmount, TriggerDealPaid);
			}
			else
			{
				TriggerDealPaid(false);
			}
		}
		
		private void ConfirmationCancelled()
		{
			TriggerDealPaid(false);
		}
	}
