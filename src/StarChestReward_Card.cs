/*
 * Gives count random cards of the set rarity, shows and logs each one, then adds them all to the
 * deck with a single save.
 */
using System.Collections.Generic;

/// <summary>
/// A chest reward of random cards of one rarity, at level 0.
/// </summary>
public class StarChestReward_Card : AbstractStarChestReward
{
    public CARD_RARITY rarity;
    public int count = 1;

    public override void ApplyReward(bool root = true)
    {
        // The sound plays only when root is true; with false, the cards are still given and shown.
        if (root)
        {
            AudioMaster.Instance.PlayCashManipulation();
        }
        List<CardDefinition> cards = new List<CardDefinition>();
        for (int i = 0; i < count; i++)
        {
            Google2u.CardsRow row = Google2u.Cards.Instance.GetRow(CardFactory.Instance.cardSet.GetRandomCard(rarity));
            CardDefinition cd = CardDefinition.FromData(row._Type, row._Lvl);
            cards.Add(cd);
            ImmortalUI.Instance.rewardPanel.ShowCard(cd);
            WorldLoggerDWL.Instance.Log_CardGotInCampaign(cd);
        }
        // The deck is saved once for the whole batch; with count 0, nothing is added but the deck
        // is still saved.
        PlayerCards.Instance.AddCardsToDeck(cards, true);
    }
}
