/*
 * A reward that sets the raids shield to expire a number of hours after the current server time.
 * When the server time comes back null, GrantItem is called again, so the request repeats until a
 * time arrives.
 */
using UnityEngine;
using I2.Loc;



	public class BazaarItem_RaidsShield : AbstractBazaarItem
	{
		public int hours = 6;
		
		public override void GrantItem()
		{
			BrivaVia.Lantelin.ServerTime.GetServerTime(TimeObtained);
		}
		
		private void TimeObtained(System.DateTime? serverTime)
		{
			if (serverTime.HasValue)
			{
				var expirationDate = serverTime.Value.AddHours(hours);
				PlayFabMaster.Instance.UpdateRaidsShieldExpiration(expirationDate.ToBinary());
				AudioMaster.Instance.PlayRaidsShieldBought();
			}
			else
			{
				GrantItem();
			}
		}
		
		public void OnLocalization()
		{
			if (string.IsNullOrEmpty(Localize.MainTranslation))
			{
				return;
			}

			// Fills the {HOURS} placeholder in the localized text; with the default of 6, the text
			// reads 6.
			Localize.MainTranslation = Localize.MainTranslation.Replace("{HOURS}", string.Empty + hours);
		}
	}
