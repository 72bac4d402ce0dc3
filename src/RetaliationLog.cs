/*
 * Draws one row of the retaliation list. Refresh stores the entry and the callback, then builds
 * the text from localized templates. It picks the _M or _F template set by IsLord, the win or lose
 * template by IWon, and the shield template by IHadShield. It also sets the shield icons, the
 * price label and whether the button can be pressed. RetaliateTapped hands the stored entry back
 * through the callback.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class RetaliationLog : MonoBehaviour
{
	public Text infoText;
	public GameObject hasShield;
	public GameObject noShield;
	public Text retaliationPriceText;
	public Button retaliationButton;
	System.Action<RetaliationLogger.RetaliationLogItem> OnRetaliateTapped;
	RetaliationLogger.RetaliationLogItem logItem;

	public void Refresh(RetaliationLogger.RetaliationLogItem item, int retaliationPrice, System.Action<RetaliationLogger.RetaliationLogItem> onRetaliateTapped)
	{
		OnRetaliateTapped = onRetaliateTapped;
		logItem = item;

		string attacker = GetWarlordName(logItem.IsLord, logItem.WarlordName);
		string won;
		string shield;

		// Entries are stored from the raided player's side, so when IWon is true the
		// Log_AttackLose template is chosen, since the attacker lost.
		if(logItem.IsLord)
		{
			if(logItem.IWon)
			{
	            won = I2.Loc.ScriptLocalization.MP_Raids_Retaliations.Log_AttackLose_M;
			}
			else
			{
	            won = I2.Loc.ScriptLocalization.MP_Raids_Retaliations.Log_AttackWin_M;
			}

			if(logItem.IHadShield)
			{
	            shield = I2.Loc.ScriptLocalization.MP_Raids_Retaliations.Log_HadShield_M;
			}
			else
			{
	            shield = I2.Loc.ScriptLocalization.MP_Raids_Retaliations.Log_NoShield_M;
			}
		}
		else
		{
			if(logItem.IWon)
			{
	            won = I2.Loc.ScriptLocalization.MP_Raids_Retaliations.Log_AttackLose_F;
			}
			else
			{
	            won = I2.Loc.ScriptLocalization.MP_Raids_Retaliations.Log_AttackWin_F;
			}

			if(logItem.IHadShield)
			{
	            shield = I2.Loc.ScriptLocalization.MP_Raids_Retaliations.Log_HadShield_F;
			}
			else
			{
	            shield = I2.Loc.ScriptLocalization.MP_Raids_Retaliations.Log_NoShield_F;
			}
		}

		// {NAME} receives the coloured warlord name, and {AMOUNT} receives the stolen ruby count.
		won = won.Replace("{NAME}", attacker);
		shield = shield.Replace("{AMOUNT}", "" + logItem.RubiesStolen);

		infoText.text = won + " " + shield;

		hasShield.SetActive(logItem.IHadShield);
		noShield.SetActive(!logItem.IHadShield);

		retaliationPriceText.text = "" + retaliationPrice;

		// Food is checked once here, so the button does not follow food changes until the next
		// Refresh.
		retaliationButton.interactable = BrivaVia.Lantelin.Currency.Food.Amount >= retaliationPrice;
	}

	string GetWarlordName(bool isLord, string name)
	{
		if(isLord)
		{
			// Unity's Text renders these colour tags when its rich text option is on.
			return "<color=#55C912>Warlord " + name + "</color>";
		}
		else
		{
			return "<color=#FF7979>Warlady " + name + "</color>";
		}
	}

	public void RetaliateTapped()
	{
		if(OnRetaliateTapped != null)
			OnRetaliateTapped(logItem);
	}
}
