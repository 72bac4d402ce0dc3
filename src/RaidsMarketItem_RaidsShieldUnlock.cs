/*
 * Unlocks the raids shield feature when bought and refreshes the raids screen's shield display to
 * match.
 */
using UnityEngine;

public class RaidsMarketItem_RaidsShieldUnlock : RaidsMarketItem_BaseClass 
{
	public override void Refresh()
	{
	}

	public override void GrantItem()
	{
		PlayFabMaster.Instance.UpdateRaidsShieldUnlocked(true);
		MultiPlayerManager.Instance.Gui.raidsScreen.raidsShield.Refresh();
	}
}
