/*
 * Base component for a deal's cost: PayForDeal charges the player, and the outcome is reported
 * through DealPaid.
 */
using UnityEngine;
using System;



	public abstract class AbstractBazaarPrice : MonoBehaviour
	{
		public event Action<bool> DealPaid;
		
		public abstract void PayForDeal();
		
		protected void TriggerDealPaid(bool dealPaid)
		{
			if (DealPaid != null)
			{
				DealPaid(dealPaid);
			}
		}
	}
