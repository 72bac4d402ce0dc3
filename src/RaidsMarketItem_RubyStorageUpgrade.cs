/*
 * Sells the next ruby storage level in the raids market, priced in rubies and gold. Refresh shows
 * the next level's capacity and forces the sold-out state once the level reaches maxLvl. GrantItem
 * raises the stored level by one and redraws the storage panel.
 */
using UnityEngine;

public class RaidsMarketItem_RubyStorageUpgrade : RaidsMarketItem_BaseClass
{
	protected int goldPriceInit = 1000000;
	protected int goldPriceAdd = 1000000;

	protected int maxLvl = 10;

	public override void Refresh()
	{
		bool maxLvlReached = PlayFabMaster.Instance.RubyStorageLvl >= maxLvl;
		if (maxLvlReached)
		{
			marketItem.titleText.text = I2.Loc.ScriptLocalization.MP_Raids_Market.RubyStorageTitle.Replace("{LVL}", "- MAX");
			marketItem.descriptionText.text = I2.Loc.ScriptLocalization.MP_Raids_Market.MaxLevelReached;
		}
		else
		{
			marketItem.titleText.text = I2.Loc.ScriptLocalization.MP_Raids_Market.RubyStorageTitle.Replace("{LVL}", "" + (PlayFabMaster.Instance.RubyStorageLvl + 1));
			// The description shows the capacity of the next level, rounded to a whole number.
			marketItem.descriptionText.text = I2.Loc.ScriptLocalization.MP_Raids_Market.RubyStorageDesc.Replace("{AMOUNT}", BrivaVia.Lantelin.Utils.GetFormatedAmount(Mathf.RoundToInt(PlayFabMaster.Instance.GetRubyStorageCapacity(PlayFabMaster.Instance.RubyStorageLvl + 1))));
		}

		marketItem.rubyPrice = GetRubyPrice();
		marketItem.goldPrice = GetGoldPrice();
		marketItem.ShowSoldOutForced = maxLvlReached;
	}

	int GetRubyPrice()
	{
		// The ruby price is half the capacity of the current level, so a capacity of 5000 costs
		// 2500.
		return Mathf.RoundToInt(PlayFabMaster.Instance.GetRubyStorageCapacity(PlayFabMaster.Instance.RubyStorageLvl) * 0.5f);
	}

	int GetGoldPrice()
	{
		// The gold price grows by goldPriceAdd per level: level 1 costs 1000000, and level 4 costs
		// 1000000 + 3 * 1000000 = 4000000.
		return goldPriceInit + (PlayFabMaster.Instance.RubyStorageLvl - 1) * goldPriceAdd;
	}

	public override void GrantItem()
	{
		PlayFabMaster.Instance.UpdateRubyStorageLvl(PlayFabMaster.Instance.RubyStorageLvl + 1);
		MultiPlayerManager.Instance.Gui.raidsScreen.rubyStorage.Refresh();
	}
}
