/*
 * Base component that decides whether a special deal is offered, and supplies that deal.
 */
using UnityEngine;



	public abstract class AbstractSpecialBazaarDealer : MonoBehaviour
	{
		public abstract bool HasDeal();
		
		public bool DealAlreadyUsed { get; set;  }

		public abstract BazaarDeal GetDeal();
	}
