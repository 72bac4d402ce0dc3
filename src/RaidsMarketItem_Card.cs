/*
 * Sells a random card of a set rarity. Refresh shows the artwork for that rarity, and GrantItem
 * draws a card of it, adds it to the player's deck, shows it in the reward panel and logs it.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class RaidsMarketItem_Card : RaidsMarketItem_BaseClass 
{
	// FIELDS: ----------------------------
	public UnityEngine.UI.Image cardImage;
	public Sprite spriteCommon;
	public Sprite spriteUncommon;
	public Sprite spriteRare;
	public Sprite spriteEpic;
	public Sprite spriteLegendary;
	public Sprite spriteMythical;
	public Sprite spritePrimal;
	
	public CARD_RARITY cardRarity = CARD_RARITY.EPIC;
	// ------------------------------------

	public override void Refresh()
	{
		cardImage.sprite = GetSprite(cardRarity);
	}
	
	private Sprite GetSprite(CARD_RARITY rarity)
	{
		switch(rarity)
		{
			case CARD_RARITY.COMMON:		return spriteCommon;
			case CARD_RARITY.UNCOMMON:		return spriteUncommon;
			case CARD_RARITY.RARE:			return spriteRare;
			case CARD_RARITY.EPIC:			return spriteEpic;
			case CARD_RARITY.LEGENDARY:		return spriteLegendary;
			case CARD_RARITY.MYTHICAL:		return spriteMythical;
			case CARD_RARITY.PRIMAL:		return spritePrimal;
				
			default:
			{
				Debug.Log("Unknown CARD_RARITY: " + rarity);
				// Unmapped rarities are logged and fall back to the common sprite, so the image is
				// not left empty.
				return spriteCommon;
			}
		}
	}


	public override void GrantItem()
	{
		// A new random row of the configured rarity is drawn on each grant, so two purchases can
		// yield different cards.
		Google2u.Cards.rowIds id = CardFactory.Instance.cardSet.GetRandomCard(cardRarity, 0);
		Google2u.CardsRow row = Google2u.Cards.Instance.GetRow(id);
		// The row's type and level build the card definition that is added to the deck.
		CardDefinition card = CardDefinition.FromData(row._Type, row._Lvl);
		
		PlayerCards.Instance.AddCardToDeck(card, true);
		ImmortalUI.Instance.rewardPanel.ShowCard(card);
		
		WorldLoggerDWL.Instance.Log_CardGotFromRaidsMarket(card);
	}
	
}
