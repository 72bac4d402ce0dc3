/*
 * Sells the next ruby mine level in the raids market. Refresh reads the player's current mine
 * level and fills the title, the description and both prices from it. Once that level reaches
 * maxLvl, it swaps in the max-level texts and forces the sold-out state. GrantItem raises the
 * stored level by one and redraws the mine panel. The level therefore moves only through
 * GrantItem, and the next Refresh then prices the level after it.
 */
using UnityEngine;

public class RaidsMarketItem_RubyMineUpgrade : RaidsMarketItem_BaseClass
{
	/// <summary>
	/// Ticket price parameters are held as ObscuredInt, which converts to int in the arithmetic of
	/// GetTicketPrice.
	/// </summary>
	CodeStage.AntiCheat.ObscuredTypes.ObscuredInt ticketsPriceInit = 10;
	CodeStage.AntiCheat.ObscuredTypes.ObscuredInt ticketsPriceAdd = 10;

	protected int maxLvl = 20;

	public override void Refresh()
	{
		bool maxLvlReached = PlayFabMaster.Instance.RubyMineLvl >= maxLvl;
		if (maxLvlReached)
		{
			marketItem.titleText.text = I2.Loc.ScriptLocalization.MP_Raids_Market.RubyMineTitle.Replace("{LVL}", "- MAX");
			marketItem.descriptionText.text = I2.Loc.ScriptLocalization.MP_Raids_Market.MaxLevelReached;
		}
		else
		{
			marketItem.titleText.text = I2.Loc.ScriptLocalization.MP_Raids_Market.RubyMineTitle.Replace("{LVL}", "" + (PlayFabMaster.Instance.RubyMineLvl + 1));
			// The description shows the next level's multiplier as a rounded percentage, so a
			// multiplier of 1.25 becomes 125.
			marketItem.descriptionText.text = I2.Loc.ScriptLocalization.MP_Raids_Market.RubyMineDesc.Replace("{AMOUNT}", BrivaVia.Lantelin.Utils.GetFormatedAmount(Mathf.RoundToInt(PlayFabMaster.Instance.GetRubyMineMult(PlayFabMaster.Instance.RubyMineLvl + 1) * 100)));
		}

		marketItem.rubyPrice = GetRubyPrice();
		marketItem.ticketPrice = GetTicketPrice();
		marketItem.ShowSoldOutForced = maxLvlReached;
	}

	/// <summary>
	/// Ruby cost is looked up by the current level, not the level being bought, so upgrading from
	/// level 1 to 2 costs 600. Any level outside 1 to 19, including maxLvl itself, reaches the
	/// default branch, which logs and returns 1000000.
	/// </summary>
	int GetRubyPrice()
	{
		switch (PlayFabMaster.Instance.RubyMineLvl)
		{
			case 1:	return 600;
			case 2:	return 900;
			case 3:	return 1300;
			case 4:	return 1700;
			case 5:	return 2700;
			case 6:	return 3500;
			case 7:	return 6500;
			case 8:	return 8000;
			case 9:	return 11000;
			case 10:return 13000;
			case 11:return 20000;
			case 12:return 25000;
			case 13:return 35000;
			case 14:return 40000;
			case 15:return 65000;
			case 16:return 80000;
			case 17:return 140000;
			case 18:return 210000;
			case 19:return 300000;
			default:Debug.Log("Unknown Ruby mine level: " + PlayFabMaster.Instance.RubyMineLvl);return 1000000;
		}
	}

	int GetTicketPrice()
	{
		// The price grows linearly from the current level: level 1 costs 10, and level 3 costs 10
		// + 2 * 10 = 30.
		return ticketsPriceInit + (PlayFabMaster.Instance.RubyMineLvl - 1) * ticketsPriceAdd;
	}

	public override void GrantItem()
	{
		PlayFabMaster.Instance.UpdateRubyMineLvl(PlayFabMaster.Instance.RubyMineLvl + 1);
		MultiPlayerManager.Instance.Gui.raidsScreen.rubyMine.Refresh(true);
	}
}
