/*
 * Describes which cards a card-picking screen should list and whether the player may change its
 * level and rarity filters, together with a pass object that decides for each CardDefinition
 * whether it is shown. The constructor is private, so instances come from the static factories;
 * each factory calls Create, which sets the flags and attaches the level-based default pass, and
 * several then replace that pass with a stricter subclass. Each stricter pass runs the level check
 * first and then adds its own rules on tokens, max level, token slots or rarity. A pass keeps a
 * reference to its option, so later changes to the settable level flags change its results.
 */
using UnityEngine;

public class CardSelectionOption
{
    /// <summary>
    /// The two source flags and the two Can flags are fixed once Create returns; the rarity and
    /// level filters stay publicly settable.
    /// </summary>
    public bool ShowBuildCards { get; private set; }
    public bool ShowDeckCards { get; private set; }

    public CARD_RARITY RarityToShow { get; set; }
    public bool ShowAllRarities { get; set; }

    public bool ShowLvl0 { get; set; }
    public bool ShowLvl1 { get; set; }
    public bool ShowLvl2 { get; set; }
    public bool ShowLvl3 { get; set; }
    public bool ShowLvl4 { get; set; }
    public bool ShowLvl5 { get; set; }
    public bool ShowLvl6 { get; set; }

    public bool CanChangeLvl { get; private set; }
    public bool CanChangeRarity { get; private set; }

    public CardSelectorPass SelectorPass { get; private set; }

    private CardSelectionOption()
    {
    }

    /// <summary>
    /// Parameter order differs from property order: showAllRarities comes before rarity. Every
    /// option built here starts with the level-only pass.
    /// </summary>
    public static CardSelectionOption Create(bool showBuildCards, bool showDeckCards, bool showAllRarities, CARD_RARITY rarity,
        bool showLvl0, bool showLvl1, bool showLvl2, bool showLvl3, bool showLvl4, bool showLvl5, bool showLvl6,
        bool canChangeLvl, bool canChangeRarity)
    {
        CardSelectionOption result = new CardSelectionOption();
        result.ShowBuildCards = showBuildCards;
        result.ShowDeckCards = showDeckCards;
        result.RarityToShow = rarity;
        result.ShowAllRarities = showAllRarities;
        result.ShowLvl0 = showLvl0;
        result.ShowLvl1 = showLvl1;
        result.ShowLvl2 = showLvl2;
        result.ShowLvl3 = showLvl3;
        result.ShowLvl4 = showLvl4;
        result.ShowLvl5 = showLvl5;
        result.ShowLvl6 = showLvl6;
        result.CanChangeLvl = canChangeLvl;
        result.CanChangeRarity = canChangeRarity;
        result.SelectorPass = CardSelectorPass.Default(result);
        return result;
    }

    /// <summary>
    /// Lists deck cards of the given rarity only, with caller-chosen levels and permissions.
    /// </summary>
    public static CardSelectionOption DeckOnly(CARD_RARITY rarity,
        bool showLvl0, bool showLvl1, bool showLvl2, bool showLvl3, bool showLvl4, bool showLvl5, bool showLvl6,
        bool canChangeLvl, bool canChangeRarity)
    {
        return Create(false, true, false, rarity, showLvl0, showLvl1, showLvl2, showLvl3, showLvl4, showLvl5, showLvl6, canChangeLvl, canChangeRarity);
    }

    /// <summary>
    /// This and DeckOnlyDefaultAll differ only in showAllRarities: both list deck cards at every
    /// level, starting on common, with both filters changeable.
    /// </summary>
    public static CardSelectionOption DeckOnlyCommonAll()
    {
        return Create(false, true, false, CARD_RARITY.COMMON,
            true, true, true, true, true, true, true,
            true, true);
    }

    public static CardSelectionOption DeckOnlyDefaultAll()
    {
        return Create(false, true, true, CARD_RARITY.COMMON,
            true, true, true, true, true, true, true,
            true, true);
    }

    /// <summary>
    /// Lists build and deck cards, common rarity, every level, with both filters changeable.
    /// </summary>
    public static CardSelectionOption BuildDeckCommonAll()
    {
        return Create(true, true, false, CARD_RARITY.COMMON,
            true, true, true, true, true, true, true,
            true, true);
    }

    /// <summary>
    /// Deck cards of any rarity at levels 0 to 2 only, with the level filter locked; the pass is
    /// then swapped for the mergeable rules.
    /// </summary>
    public static CardSelectionOption CardMerge()
    {
        CardSelectionOption result = Create(false, true, true, CARD_RARITY.COMMON,
            true, true, true, false, false, false, false,
            false, true);
        result.SelectorPass = CardSelectorPass.Mergeable(result);
        return result;
    }

    /// <summary>
    /// Build and deck cards, all rarities and levels, narrowed by the imbueable rules.
    /// </summary>
    public static CardSelectionOption CardImbue()
    {
        CardSelectionOption result = Create(true, true, true, CARD_RARITY.COMMON,
            true, true, true, true, true, true, true,
            true, true);
        result.SelectorPass = CardSelectorPass.Imbueable(result);
        return result;
    }

    /// <summary>
    /// Sources are chosen by the caller; all rarities and levels, narrowed by the disenchantable
    /// rules.
    /// </summary>
    public static CardSelectionOption CardDisenchant(bool showBuildCards, bool showDeckCards)
    {
        CardSelectionOption result = Create(showBuildCards, showDeckCards, true, CARD_RARITY.COMMON,
            true, true, true, true, true, true, true,
            true, true);
        result.SelectorPass = CardSelectorPass.Disenchantable(result);
        return result;
    }

    /// <summary>
    /// Levels 3 to 6 only with the level filter locked, starting on RARE with all rarities shown;
    /// the evolvable pass then limits rarity to RARE, EPIC or LEGENDARY regardless of the option's
    /// rarity.
    /// </summary>
    public static CardSelectionOption CardEvolve(bool showBuildCards, bool showDeckCards)
    {
        CardSelectionOption result = Create(showBuildCards, showDeckCards, true, CARD_RARITY.RARE,
            false, false, false, true, true, true, true,
            false, true);
        result.SelectorPass = CardSelectorPass.Evolvable(result);
        return result;
    }











    /// <summary>
    /// Base for the per-card filters; the factory methods bind a new pass to the option it reads
    /// its level flags from.
    /// </summary>
    public abstract class CardSelectorPass
    {
        protected CardSelectionOption selectionOption;

        public static CardSelectorPass Default(CardSelectionOption cso)
        {
            return new CardSelectorPassLevel { selectionOption = cso };
        }

        public static CardSelectorPass Mergeable(CardSelectionOption cso)
        {
            return new CardSelectorPassMergeable { selectionOption = cso };
        }

        public static CardSelectorPass Imbueable(CardSelectionOption cso)
        {
            return new CardSelectorPassImbueable { selectionOption = cso };
        }

        public static CardSelectorPass Disenchantable(CardSelectionOption cso)
        {
            return new CardSelectorPassDisenchantable { selectionOption = cso };
        }

        public static CardSelectorPass Evolvable(CardSelectionOption cso)
        {
            return new CardSelectorPassEvolvable { selectionOption = cso };
        }

        /// <summary>
        /// Returns true when the card should appear in the selection.
        /// </summary>
        public abstract bool CardPass(CardDefinition cd);
    }

    /// <summary>
    /// Maps levels 0 to 6 onto the matching ShowLvl flag. Any other level is logged and passes,
    /// e.g. a level 7 card is still shown.
    /// </summary>
    private class CardSelectorPassLevel : CardSelectorPass
    {
        public override bool CardPass(CardDefinition cd)
        {
            if (cd.Lvl == 0)
            {
                return selectionOption.ShowLvl0;
            }
            else if (cd.Lvl == 1)
            {
                return selectionOption.ShowLvl1;
            }
            else if (cd.Lvl == 2)
            {
                return selectionOption.ShowLvl2;
            }
            else if (cd.Lvl == 3)
            {
                return selectionOption.ShowLvl3;
            }
            else if (cd.Lvl == 4)
            {
                return selectionOption.ShowLvl4;
            }
            else if (cd.Lvl == 5)
            {
                return selectionOption.ShowLvl5;
            }
            else if (cd.Lvl == 6)
            {
                return selectionOption.ShowLvl6;
            }

            Debug.LogWarning("Unknown card lvl: " + cd.Lvl);
            return true;
        }
    }

    /// <summary>
    /// Adds two exclusions to the level check: cards carrying any tokens and cards whose row is
    /// already at its max level, e.g. a row with level 2 and max level 2 is rejected.
    /// </summary>
    private class CardSelectorPassMergeable : CardSelectorPassLevel
    {
        public override bool CardPass(CardDefinition cd)
        {
            if (!base.CardPass(cd))
            {
                return false;
            }

            if (cd.TokenDefinitions.Length > 0)
            {
                return false;
            }

            Google2u.CardsRow cr = CardDefinition.GetCardRow(cd);
            if (cr._Lvl >= cr._MaxLvl)
            {
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// Only requires the card's row to have at least one token slot; tokens already on the card are
    /// not checked.
    /// </summary>
    private class CardSelectorPassImbueable : CardSelectorPassLevel
    {
        public override bool CardPass(CardDefinition cd)
        {
            if (!base.CardPass(cd))
            {
                return false;
            }

            Google2u.CardsRow cr = CardDefinition.GetCardRow(cd);
            if (cr._TokenSlots == 0)
            {
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// Rejects any card that already carries tokens, after the level check.
    /// </summary>
    private class CardSelectorPassDisenchantable : CardSelectorPassLevel
    {
        public override bool CardPass(CardDefinition cd)
        {
            if (!base.CardPass(cd))
            {
                return false;
            }

            if (cd.TokenDefinitions.Length > 0)
            {
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// Rejects token-bearing cards and any rarity other than RARE, EPIC or LEGENDARY, after the
    /// level check.
    /// </summary>
    private class CardSelectorPassEvolvable : CardSelectorPassLevel
    {
        public override bool CardPass(CardDefinition cd)
        {
            if (!base.CardPass(cd))
            {
                return false;
            }

            if (cd.TokenDefinitions.Length > 0)
            {
                return false;
            }

            CARD_RARITY rarity = CardDefinition.GetCardRarity(cd);
            if (rarity != CARD_RARITY.RARE && rarity != CARD_RARITY.EPIC && rarity != CARD_RARITY.LEGENDARY)
            {
                return false;
            }

            return true;
        }
    }
}
