/*
 * A concrete, serializable form of ItemWeight<BazaarDeal>, so that entries of this type can be
 * serialized.
 */
using BrivaVia;



	[System.Serializable]
	public class BazaarDealItem : ItemWeight<BazaarDeal>
	{
		public BazaarDealItem() : base() { }
	}
