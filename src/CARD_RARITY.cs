/// <summary>
/// A card's rarity, rarest last; the card table's Rarity cells hold these names.
/// </summary>
public enum CARD_RARITY
{
    COMMON,
    UNCOMMON,
    RARE,
    EPIC,
    LEGENDARY,
    MYTHICAL,
    PRIMAL
}
