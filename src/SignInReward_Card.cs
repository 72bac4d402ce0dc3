/*
 * Grants one random card of the configured rarity as a sign-in reward and shows that rarity's card
 * art. Start picks the sprite for the rarity, and for any value outside the seven cases it logs a
 * warning and uses the common sprite. GrandReward draws a card ID from the card set, builds its
 * definition from that table row's type and level, adds it to the deck, shows it in the reward
 * panel and logs it.
 */
using UnityEngine;
using UnityEngine.UI;

using Google2u;


public class SignInReward_Card : AbstractSignInReward
{
    public Image cardImage;
    public Sprite commonCardSprite;
    public Sprite uncommonCardSprite;
    public Sprite rareCardSprite;
    public Sprite epicCardSprite;
    public Sprite legendaryCardSprite;
    public Sprite mythicalCardSprite;
    public Sprite primalCardSprite;

    public CARD_RARITY rarity = CARD_RARITY.EPIC;


    private void Start()
    {
        switch( rarity )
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
                Debug.LogWarning("Unknown RARITY: " + rarity);
                cardImage.sprite = commonCardSprite;
                break;

        }
    }



    public override void GrandReward()
    {
        Cards.rowIds cardId = CardFactory.Instance.cardSet.GetRandomCard(rarity, 0 );
        CardsRow row = Cards.Instance.GetRow( cardId );
        CardDefinition cardDef = CardDefinition.FromData( row._Type, row._Lvl, null );

        // The card is added to the deck before the reward panel shows it and the logger records
        // it.
        PlayerCards.Instance.AddCardToDeck( cardDef, true );
        ImmortalUI.Instance.rewardPanel.ShowCard( cardDef );

        WorldLoggerDWL.Instance.Log_CardGotFromSignIn( cardDef );
    }
}
