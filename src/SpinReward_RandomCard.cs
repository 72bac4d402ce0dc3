using UnityEngine;

/// <summary>
/// Grants one random card of the configured rarity.
/// </summary>
public class SpinReward_RandomCard : AbstractSpinReward
{
    public CARD_RARITY rarity;

    public UnityEngine.UI.Image cardImage;

    public Sprite sprite_common;
    public Sprite sprite_uncommon;
    public Sprite sprite_rare;
    public Sprite sprite_epic;
    public Sprite sprite_legendary;
    public Sprite sprite_mythical;

    // Use this for initialization
    void Start()
    {
        cardImage.sprite = GetSpriteImage(rarity);
    }

    Sprite GetSpriteImage(CARD_RARITY rarity)
    {
        switch (rarity)
        {
            case CARD_RARITY.COMMON:
                return sprite_common;
            case CARD_RARITY.UNCOMMON:
                return sprite_uncommon;
            case CARD_RARITY.RARE:
                return sprite_rare;
            case CARD_RARITY.EPIC:
                return sprite_epic;
            case CARD_RARITY.LEGENDARY:
                return sprite_legendary;
            case CARD_RARITY.MYTHICAL:
                return sprite_mythical;
            // Unknown rarities fall back to the common sprite and log a warning.
            default:
                Debug.LogWarning("Unknown CARD_RARITY: " + rarity);
                return sprite_common;
        }
    }

    public override void ApplyReward()
    {
        //Get a randomCardID based on the chosen rarity
        Google2u.Cards.rowIds rowID = CardFactory.Instance.cardSet.GetRandomCard(rarity);

        Google2u.CardsRow cardRow = Google2u.Cards.Instance.GetRow(rowID);
        CardDefinition cd = CardDefinition.FromData(cardRow._Type, cardRow._Lvl);
        PlayerCards.Instance.AddCardToDeck(cd, true);
        ImmortalUI.Instance.rewardPanel.ShowCard(cd); //<- Reward panels open ONLY when the reward was received from casino game. Since they are the only ones who use it.

        //Log additional card info for PlayerCards analytics
        WorldLoggerDWL.Instance.Log_CardGotFromCasino(cd);
    }
}
