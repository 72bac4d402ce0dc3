/*
 * A reward that gives one random card of the configured rarity. Start picks the background sprite
 * for that rarity; any other value falls back to the common sprite and is logged. GrantItem draws
 * a card from the card set, adds it to the deck, shows it on the reward panel and logs it as
 * gained from the bazaar.
 */
using UnityEngine;
using UnityEngine.UI;
using BrivaVia;



	public class BazaarItem_Card : AbstractBazaarItem
	{
		public CARD_RARITY rarity;

		public Image cardImage;
		
		public Sprite commonCardSprite;
		public Sprite uncommonCardSprite;
		public Sprite rareCardSprite;
		public Sprite epicCardSprite;
		public Sprite legendaryCardSprite;
		public Sprite mythicalCardSprite;
		public Sprite primalCardSprite;

		private void Start()
		{
			//background
			switch (rarity)
			{
				case CARD_RARITY.COMMON:
					cardImage.sprite = commonCardSprite;
					break;
				case CARD_RARITY.UNCOMMON:
					cardImage.sprite = uncommonCardSprite;
					break;
				case CARD_RARITY.RARE:
					cardImage.sprite = rareCardSprite;
					break;
				case CARD_RARITY.EPIC:
					cardImage.sprite = epicCardSprite;
					break;
				case CARD_RARITY.LEGENDARY:
					cardImage.sprite = legendaryCardSprite;
					break;
				case CARD_RARITY.MYTHICAL:
					cardImage.sprite = mythicalCardSprite;
					break;
				case CARD_RARITY.PRIMAL:
					cardImage.sprite = primalCardSprite;
					break;	
				default:
					cardImage.sprite = commonCardSprite;
					Debug.Log("Unknown CARD_RARIRTY: " + rarity.ToString());
					break;
			}
		}

		public override void GrantItem()
		{
			// The random row id is resolved to its row, whose type and level build the card
			// definition.
			Google2u.Cards.rowIds cardRowId = CardFactory.Instance.cardSet.GetRandomCard(rarity, 0);
			Google2u.CardsRow cardRow = Google2u.Cards.Instance.GetRow(cardRowId);
			
			CardDefinition cardDef = CardDefinition.FromData(cardRow._Type, cardRow._Lvl, null);
			
			PlayerCards.Instance.AddCardToDeck(cardDef, true);
			ImmortalUI.Instance.rewardPanel.ShowCard(cardDef);
			
			WorldLoggerDWL.Instance.Log_CardGotFromBazaar(cardDef);
		}
	}
