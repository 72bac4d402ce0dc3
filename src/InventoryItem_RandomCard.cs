using Google2u;
using UnityEngine.UI;

/// <summary>
/// A backpack item holding one random level-0 card of a rarity; the card goes to the deck.
/// </summary>
public class InventoryItem_RandomCard : InventoryItem
{
    public Text rarityText;

    private CARD_RARITY rarity;
    public CARD_RARITY Rarity
    {
        get { return rarity; }
        set
        {
            rarity = value;
            rarityText.text = rarity.ToString();
        }
    }

    protected override void Grant()
    {
        CardsRow row = Cards.Instance.GetRow(CardFactory.Instance.cardSet.GetRandomCard(Rarity, 0));
        CardDefinition cd = CardDefinition.FromData(row._Type, row._Lvl, null);
        PlayerCards.Instance.AddCardToDeck(cd, true);
        ImmortalUI.Instance.rewardPanel.ShowCard(cd);
    }
}
