/*
 * Unlocks retaliation when bought and refreshes the raids screen's retaliation button to match.
 */
using UnityEngine;

public class RaidsMarketItem_RetaliationUnlock : RaidsMarketItem_BaseClass 
{
	public override void Refresh()
	{
	}
	
	public override void GrantItem()
	{
		PlayFabMaster.Instance.UpdateRetaliationUnlocked(true);
		MultiPlayerManager.Instance.Gui.raidsScreen.RefreshRetaliationButton();
	}
}
