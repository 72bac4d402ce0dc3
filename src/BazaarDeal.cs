/*
 * A shop deal made of two sibling components on the same object: a price that charges and an item
 * that grants. SignDeal marks the deal sold out and asks the price to pay. The price's DealPaid
 * event then either grants the item and saves and logs through the bazaar screen, or reopens the
 * deal.
 */
using UnityEngine;
using UnityEngine.UI;
using BrivaVia;



	public class BazaarDeal : MonoBehaviour
	{
		public GameObject soldOutGO;
		public Button dealButton;
		public string dealName;

		public int DealID = 1;

		private bool soldOut;
		
		private AbstractBazaarItem bazaarItem;
		private AbstractBazaarPrice bazaarPrice;
		
		public bool SoldOut
		{
			get
			{
				return soldOut;
			}
			set
			{
				soldOut = value;
				soldOutGO.SetActive(soldOut);
				dealButton.interactable = !soldOut;
			}
		}
		
		private AbstractBazaarItem BazaarItem
		{
			get
			{
				if (bazaarItem == null)
				{
					bazaarItem = GetComponent<AbstractBazaarItem>();
				}
				return bazaarItem;
			}
		}
		
		private AbstractBazaarPrice BazaarPrice
		{
			get
			{
				if (bazaarPrice == null)
				{
					bazaarPrice = GetComponent<AbstractBazaarPrice>();
				}
				return bazaarPrice;
			}
		}
		
		private void Start()
		{
			BazaarPrice.DealPaid += DealPaid;
		}

		private void DealPaid(bool pricePaid)
		{
			if (pricePaid)
			{
				BazaarItem.GrantItem();
				SoldOut = true;
				
				MMManager.Instance.Gui.bazaarScreen.SaveBazaarDeals();
				
				MMManager.Instance.Gui.bazaarScreen.LogDealBought(this);
			}
			else
			{
				SoldOut = false;
			}
		}

		public void SignDeal()
		{
			if (!SoldOut)
			{
				// Set before paying so the button stays disabled while a confirmation or ad is
				// pending; a failed payment clears it again in DealPaid.
				SoldOut = true;
				BazaarPrice.PayForDeal();
			}
		}
	}
