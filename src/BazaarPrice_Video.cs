/*
 * A price paid by watching an ad: only a fully finished view counts as paid, while a skipped or
 * failed view, or an ad that is not ready, reports failure.
 */
using UnityEngine;
using UnityEngine.Advertisements;



	public class BazaarPrice_Video : AbstractBazaarPrice
	{
		public override void PayForDeal()
		{
			if (UnityAdsManager.Instance.IsAdReady())
			{
				UnityAdsManager.Instance.ShowAd(AdWatched);
			}
			else
			{
				Debug.Log("BazaarPrice_Video - PayForDeal() - Ad is not ready");
				TriggerDealPaid(false);
			}
		}

		void AdWatched(ShowResult result)
		{
			TriggerDealPaid(result == ShowResult.Finished);
		}
	}
