/*
 * Fills a detail panel for one card by assigning a row id and token set to the embedded
 * CardPreview and then reading its derived values back into text fields, localized descriptions,
 * visibility toggles and colors. Both public Show overloads lead into Show(rowID, tokens), which
 * stores the pair so ListUp and ListDown can show a neighbouring level of the same card type while
 * keeping the same tokens. Neighbouring levels are found by looking up the current row in the
 * Cards table and building an enum member name from the row's type and level. Hide only
 * deactivates the panel and leaves the stored card in place.
 */
using UnityEngine;
using Google2u;
using UnityEngine.UI;
using I2.Loc;

public class CardDescriptionScreen : MonoBehaviour
{
    public GameObject panel;

    public CardPreview cardFace;
    public Text nameText;
    public Text lvlText;
    public Text rarityText;
    public Text slotsText;
    public Text abilityText;

    public Color commonColor;
    public Color uncommonColor;
    public Color rareColor;
    public Color epicColor;
    public Color legendaryColor;
    public Color mythicalColor;
    public Color primalColor;

    public Text hpText;
    public Text dmgText;
    public Text initiativeText;
    public Text attackCountText;

    public Text attackCountDescription;

    public GameObject armorGO;
    public Text armorText;
    public Text armorDescription;
    public GameObject shieldGO;
    public Text shieldText;
    public Text shieldDescription;
    public GameObject thornsGO;
    public Text thornsText;
    public Text thornsDescription;
    public GameObject lifeLeechGO;
    public Text lifeLeechText;
    public Text lifeLeechDescription;

    public GameObject tauntGO;
    public GameObject tauntBreakerGO;
    public Text tauntBreakerDescription;
    public GameObject ignoresTauntGO;

    public Button listUpButton;
    public Button listDownButton;

    public GridLayoutGroup passiveAbilitiesGroup;

    private Cards.rowIds currentRowID;
    private TokenDefinition[] currentTokens;

    /// <summary>
    /// Switches off the description feature of the embedded preview once, when the component
    /// starts; Show never turns it back on.
    /// </summary>
    private void Start()
    {
        cardFace.CanShowDescription = false;
    }

    public void Show(CardPreview card)
    {
        Show(card.RowID, card.Tokens);
    }

    public void Show(BattleCard card)
    {
        Show(card.RowID, card.Tokens);
    }

    /// <summary>
    /// Setting RowID and Tokens on cardFace must come first, because every later line reads name,
    /// stats, rarity and description from cardFace rather than from the arguments. The stored pair
    /// is what the level buttons work from.
    /// </summary>
    public void Show(Cards.rowIds rowID, TokenDefinition[] tokens)
    {
        currentRowID = rowID;
        currentTokens = tokens;
            
        cardFace.RowID = currentRowID;
        cardFace.Tokens = currentTokens;

        nameText.text = cardFace.CardName;
        // Concatenating with an empty string is how numbers are turned into display text
        // throughout this method.
        lvlText.text = "" + cardFace.Lvl;
        rarityText.text = GetRarity(cardFace.Rarity);
        slotsText.text = "" + cardFace.TokenSlots;

        hpText.text = "" + cardFace.HP;
        dmgText.text = "" + cardFace.DMG;
        initiativeText.text = "" + cardFace.Initiative;
        attackCountText.text = "" + cardFace.AttackCount;

        attackCountDescription.text = GetAttackCount(cardFace.AttackCount, cardFace.AttackType);

        // Each defensive stat block is shown only when its value is above zero, but its number and
        // description are still written while hidden.
        armorGO.SetActive(cardFace.Armor > 0);
        armorText.text = "" + cardFace.Armor;
        armorDescription.text = GetArmor(cardFace.Armor);
        shieldGO.SetActive(cardFace.Shield > 0);
        shieldText.text = "" + cardFace.Shield;
        shieldDescription.text = GetShield(cardFace.Shield);
        thornsGO.SetActive(cardFace.Thorns > 0);
        thornsText.text = "" + cardFace.Thorns;
        thornsDescription.text = GetThorns(cardFace.Thorns);
        lifeLeechGO.SetActive(cardFace.LifeLeech > 0);
        lifeLeechText.text = "" + cardFace.LifeLeech;
        lifeLeechDescription.text = GetLifeLeech(cardFace.LifeLeech);

        tauntGO.SetActive(cardFace.Taunt);
        tauntBreakerGO.SetActive(cardFace.BreakTauntProbability > 0f);
        // The break-taunt probability is a fraction, so it is scaled to a whole percentage for the
        // template, e.g. 0.333 becomes 33.3 and rounds to 33.
        tauntBreakerDescription.text = GetTauntBreaker(Mathf.RoundToInt(cardFace.BreakTauntProbability * 100f));
        ignoresTauntGO.SetActive(cardFace.IgnoresTaunt);

        abilityText.text = GetCardDescription(cardFace.Description, cardFace.AbilityCooldown);

        rarityText.color = GetRarityColor(cardFace.Rarity);

        // Button states are recomputed from the newly stored row, so after ListUp or ListDown they
        // already reflect the new level's bounds.
        listUpButton.interactable = CanShowHigherLevel();
        listDownButton.interactable = CanShowLowerLevel();


        // Cell height shrinks as more passive entries share the grid: 1 to 3 entries get 55, 4 get
        // 45, and 5 (the highest count GetPassiveAbilitiesCount can return) get 35.
        int passiveCount = GetPassiveAbilitiesCount();
        if (passiveCount <= 3)
        {
            passiveAbilitiesGroup.cellSize = new Vector2(55f, 55f);
        }
        else if (passiveCount == 4)
        {
            passiveAbilitiesGroup.cellSize = new Vector2(55f, 45f);
        }
        else
        {
            passiveAbilitiesGroup.cellSize = new Vector2(55f, 35f);
        }


        panel.SetActive(true);
    }

    /// <summary>
    /// Starts at 1 for an entry counted regardless of stats, then adds one for each of armor,
    /// shield, thorns and life leech that is above zero, so the result lies between 1 and 5. Taunt
    /// flags do not add to the count.
    /// </summary>
    private int GetPassiveAbilitiesCount()
    {
        int count = 1;
        if (cardFace.Armor > 0)
        {
            count++;
        }
        if (cardFace.Shield > 0)
        {
            count++;
        }
        if (cardFace.Thorns > 0)
        {
            count++;
        }
        if (cardFace.LifeLeech > 0)
        {
            count++;
        }

        return count;
    }

    /// <summary>
    /// Maps each rarity to its inspector color; an unrecognized value is logged and falls back to
    /// the common color.
    /// </summary>
    private Color GetRarityColor(CARD_RARITY rarity)
    {
        switch (rarity)
        {
            case CARD_RARITY.COMMON:
                return commonColor;

            case CARD_RARITY.UNCOMMON:
                return uncommonColor;

            case CARD_RARITY.RARE:
                return rareColor;

            case CARD_RARITY.EPIC:
                return epicColor;

            case CARD_RARITY.LEGENDARY:
                return legendaryColor;

            case CARD_RARITY.MYTHICAL:
                return mythicalColor;

            case CARD_RARITY.PRIMAL:
                return primalColor;

            default:
                Debug.Log("Unknown rarity: " + rarity);
                return commonColor;
        }
    }

    /// <summary>
    /// An empty or null description becomes the localized None text. Otherwise a cooldown of zero
    /// or more is appended in parentheses after the localized Turns label, e.g. cooldown 2 gives
    /// "&lt;description&gt; (&lt;Turns&gt;: 2)"; a negative cooldown leaves the description
    /// unchanged.
    /// </summary>
    private string GetCardDescription(string description, int cooldown)
    {
        if (string.IsNullOrEmpty(description))
        {
            return ScriptLocalization.None;
        }
        else
        {
            if (cooldown >= 0)
            {
                return description + " (" + ScriptLocalization.ImmortalUI_CardDescription.Turns + ": " + cooldown + ")";
            }
            else
            {
                return description;
            }
        }
    }

    /// <summary>
    /// Returns the localized rarity name; PRIMAL returns a fixed string instead of a
    /// ScriptLocalization entry, and unknown values are logged and shown as Common.
    /// </summary>
    private string GetRarity(CARD_RARITY rarity)
    {
        switch (rarity)
        {
            case CARD_RARITY.COMMON:
                return ScriptLocalization.Common;

            case CARD_RARITY.UNCOMMON:
                return ScriptLocalization.Uncommon;

            case CARD_RARITY.RARE:
                return ScriptLocalization.Rare;

            case CARD_RARITY.EPIC:
                return ScriptLocalization.Epic;

            case CARD_RARITY.LEGENDARY:
                return ScriptLocalization.Legendary;

            case CARD_RARITY.MYTHICAL:
                return ScriptLocalization.Mythical;

            case CARD_RARITY.PRIMAL:
                return "Primal";

            default:
                Debug.Log("Unknown rarity: " + rarity);
                return ScriptLocalization.Common;
        }
    }

    /// <summary>
    /// The localized template carries {COUNT} and {TYPE} placeholders. MASS and SPLASH get their
    /// own labels; every other attack type is described as single, e.g. count 2 with SPLASH fills
    /// the template with 2 and the splash label.
    /// </summary>
    private string GetAttackCount(int attackCount, ATTACK_TYPE attackType)
    {
        string s = ScriptLocalization.ImmortalUI_CardDescription.AttackCount;

        s = s.Replace("{COUNT}", "" + attackCount);

        string type = string.Empty;
        if (attackType == ATTACK_TYPE.MASS)
        {
            type = ScriptLocalization.ImmortalUI_CardDescription.AttackType_Mass;
        }
        else if (attackType == ATTACK_TYPE.SPLASH)
        {
            type = ScriptLocalization.ImmortalUI_CardDescription.AttackType_Splash;
        }
        else
        {
            type = ScriptLocalization.ImmortalUI_CardDescription.AttackType_Single;
        }

        s = s.Replace("{TYPE}", type);

        return s;
    }

    /// <summary>
    /// This and the next four helpers each replace the {VALUE} placeholder in their own localized
    /// template with the given number.
    /// </summary>
    private string GetArmor(int armor)
    {
        return ScriptLocalization.ImmortalUI_CardDescription.Armor.Replace("{VALUE}", "" + armor);
    }

    private string GetShield(int shield)
    {
        return ScriptLocalization.ImmortalUI_CardDescription.Shield.Replace("{VALUE}", "" + shield);
    }

    private string GetThorns(int thorns)
    {
        return ScriptLocalization.ImmortalUI_CardDescription.Thorns.Replace("{VALUE}", "" + thorns);
    }

    private string GetLifeLeech(int lifeLeech)
    {
        return ScriptLocalization.ImmortalUI_CardDescription.LifeLeech.Replace("{VALUE}", "" + lifeLeech);
    }

    private string GetTauntBreaker(int probability)
    {
        return ScriptLocalization.ImmortalUI_CardDescription.TauntBreaker.Replace("{VALUE}", "" + probability);
    }

    public void Hide()
    {
        panel.SetActive(false);
    }

    /// <summary>
    /// Redisplays the next level of the current card with the same tokens; does nothing when the
    /// current row is already at its max level.
    /// </summary>
    public void ListUp()
    {
        if (CanShowHigherLevel())
        {
            Show(GetHigherRowID(), currentTokens);
        }
    }

    public void ListDown()
    {
        if (CanShowLowerLevel())
        {
            Show(GetLowerRowID(), currentTokens);
        }
    }

    /// <summary>
    /// True while the current row's level is below the max level stored on that same row.
    /// </summary>
    private bool CanShowHigherLevel()
    {
        CardsRow row = Cards.Instance.GetRow(currentRowID);
        return row._Lvl < row._MaxLvl;
    }

    /// <summary>
    /// Only checks that the level is above zero; no separate minimum is read from the row.
    /// </summary>
    private bool CanShowLowerLevel()
    {
        CardsRow row = Cards.Instance.GetRow(currentRowID);
        return row._Lvl > 0;
    }

    /// <summary>
    /// Builds the enum member name "&lt;type&gt;_&lt;level+1&gt;" and parses it, e.g. a row of type
    /// T at level 2 yields "T_3". If no such member exists, Enum.Parse throws ArgumentException and
    /// the current id is returned, so Show simply redraws the same card.
    /// </summary>
    private Cards.rowIds GetHigherRowID()
    {
        CardsRow row = Cards.Instance.GetRow(currentRowID);
        string newRowID = row._Type + "_" + (row._Lvl + 1);
        try
        {
            return (Cards.rowIds)System.Enum.Parse(typeof(Cards.rowIds), newRowID);
        }
        catch (System.ArgumentException)
        {
            return currentRowID;
        }
    }

    /// <summary>
    /// Mirror of GetHigherRowID with level minus one, falling back to the current id when the name
    /// is not an enum member.
    /// </summary>
    private Cards.rowIds GetLowerRowID()
    {
        CardsRow row = Cards.Instance.GetRow(currentRowID);
        string newRowID = row._Type + "_" + (row._Lvl - 1);
        try
        {
            return (Cards.rowIds)System.Enum.Parse(typeof(Cards.rowIds), newRowID);
        }
        catch (System.ArgumentException)
        {
            return currentRowID;
        }
    }
}
