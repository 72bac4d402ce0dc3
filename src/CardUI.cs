/*
 * Holds the scene references for one card's visuals and exposes setters that CardPreview calls to
 * draw stats, rarity, token slots and the ability widget. Each setter only writes to its own
 * widgets. Badges for armor, shield, thorns, life leech and attack count hide themselves when
 * their value is below the threshold each setter checks. No state is kept beyond the referenced
 * components.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class CardUI : MonoBehaviour {
    
    [Header("Data")]
    public Image portrait;
    public Color hpFullHealColor;
    public Color hpDamagedColor;
    public Text hpText;
    public Text dmgText;
    public Text initiativeText;
    public Text nameText;
    /// <summary>
    /// One object per level; ShowStar activates at most one of them.
    /// </summary>
    public GameObject[] stars;
    public Image background;
    public Button portraitButton;
    /// <summary>
    /// Background sprites chosen by SetRarity, each paired with the matching name color under
    /// Colors.
    /// </summary>
    public Sprite commonBack;
    public Sprite uncommonBack;
    public Sprite rareBack;
    public Sprite epicBack;
    public Sprite legendaryBack;
    public Sprite mythicalBack;
    public Sprite primalBack;
    /// <summary>
    /// Token slots in display order; ShowTokens enables as many as the card allows.
    /// </summary>
    public TokenSlot[] slots;

    [Header("Ability")]
    public GameObject abilityGO;
    public Button abilityButton;
    public Image abilityImage;
    public GameObject abilityCooldownGO;
    public Text abilityCooldownText;
    public GameObject abilityActivatedGO;

    [Header("Status Effects")]
    public GameObject armorGO;
    public Text armorText;
    public GameObject shieldGO;
    public Text shieldText;
    public GameObject attackCountGO;
    public Text attackCountText;
    public GameObject thornsGO;
    public Text thornsText;
    public GameObject lifeLeechGO;
    public Text lifeLeechText;
    public GameObject tauntGO;

    [Header("Colors")]
    public Color colorCommon;
    public Color colorUncommon;
    public Color colorRare;
    public Color colorEpic;
    public Color colorLegendary;
    public Color colorMythical;
    public Color colorPrimal;    

    /// <summary>
    /// Shows only the star at index starLevel-1, so level 3 activates stars[2]. Level 0, or a level
    /// beyond the array, hides every star.
    /// </summary>
    public void ShowStar(int starLevel) {
        for(int i=0;i<stars.Length;i++) {
            stars[i].SetActive(i==starLevel-1);
        }
    }

    public void SetName(string name) {
        nameText.text = name;
    }

    public void SetHP(int hp) {
        // Concatenating with an empty string turns the number into its text.
        hpText.text = string.Empty + hp;
    }

    /// <summary>
    /// Switches the HP text between the damaged color and the full-health color.
    /// </summary>
    public void MarkHPAsDamaged(bool damaged) {
        hpText.color = damaged ? hpDamagedColor : hpFullHealColor;
    }

    public void SetDamage(int damage) {
        dmgText.text = string.Empty + damage;
    }

    public void SetInitiative(int initiative) {
        initiativeText.text = string.Empty + initiative;
    }

    public void SetPortrait(Sprite portraitSprite) {        
        portrait.sprite = portraitSprite;
    }

    /// <summary>
    /// The badge appears only for two or more attacks. A count of 1 keeps it hidden, although its
    /// text is still updated.
    /// </summary>
    public void SetAttackCount(int attackCount) {
        attackCountText.text = string.Empty + attackCount;
        attackCountGO.SetActive(attackCount > 1);
    }

    /// <summary>
    /// The badge is hidden at zero or below, but its text is updated either way. Shield, thorns and
    /// life leech follow the same rule.
    /// </summary>
    public void SetArmor(int armor) {
        armorText.text = string.Empty + armor;
        armorGO.SetActive(armor > 0);
    }

    public void SetShield(int shield) {
        shieldText.text = string.Empty + shield;
        shieldGO.SetActive(shield > 0);
    }

    public void SetThorns(int thorns) {
        thornsText.text = string.Empty + thorns;
        thornsGO.SetActive(thorns > 0);
    }

    public void SetLifeLeech(int lifeLeech) {
        lifeLeechText.text = string.Empty + lifeLeech;
        lifeLeechGO.SetActive(lifeLeech > 0);
    }

    public void SetTaunt(bool hasTaunt) {
        tauntGO.SetActive(hasTaunt);
    }

    /// <summary>
    /// A rarity outside the seven checked here leaves the background and name color unchanged.
    /// </summary>
    public void SetRarity(CARD_RARITY rarity) {
        if(rarity == CARD_RARITY.COMMON) {
            background.sprite = commonBack;
            nameText.color = colorCommon;
        }
        else if(rarity == CARD_RARITY.UNCOMMON) {
            background.sprite = uncommonBack;
            nameText.color = colorUncommon;
        }
        else if(rarity == CARD_RARITY.RARE) {
            background.sprite = rareBack;
            nameText.color = colorRare;
        }
        else if(rarity == CARD_RARITY.EPIC) {
            background.sprite = epicBack;
            nameText.color = colorEpic;
        }
        else if(rarity == CARD_RARITY.LEGENDARY) {
            background.sprite = legendaryBack;
            nameText.color = colorLegendary;
        }
        else if(rarity == CARD_RARITY.MYTHICAL) {
            background.sprite = mythicalBack;
            nameText.color = colorMythical;
        }
        else if(rarity == CARD_RARITY.PRIMAL) {
            background.sprite = primalBack;
            nameText.color = colorPrimal;
        }
    }

    /// <summary>
    /// Slots below slotCount are shown and filled in order, and the rest are hidden. Example with 3
    /// slots, slotCount 2 and one token: slot 0 shows the token, slot 1 is empty and slot 2 is
    /// hidden. Tokens beyond slotCount are not drawn.
    /// </summary>
    public void ShowTokens(int slotCount, TokenDefinition[] tokenDefinitions) {
        for(int i=0; i<slots.Length; i++) {
            if(i<slotCount) {
                slots[i].gameObject.SetActive(true);
                if(i<tokenDefinitions.Length) {
                    slots[i].Show(tokenDefinitions[i]);
                }
                else {
                    slots[i].ShowEmpty();
                }
            }
            else {
                slots[i].gameObject.SetActive(false);
            }
        }
    }

    public void ShowAbility(bool show) {
        abilityGO.SetActive(show);
    }

    public void SetAbilitySprite(Sprite sprite) {
        abilityImage.sprite = sprite;
    }

    /// <summary>
    /// A zero or negative cooldown hides the counter; only a positive one shows its number.
    /// </summary>
    public void SetAbilityCooldown(int cooldown) {
        if(cooldown>0) {
            abilityCooldownGO.SetActive(true);
            abilityCooldownText.text = string.Empty + cooldown;
        }
        else {
            abilityCooldownGO.SetActive(false);
        }
    }

    public void SetAbilityActivated(bool activated) {
        abilityActivatedGO.SetActive(activated);
    }

    public void SetAbilityInteractable(bool interactable) {
        abilityButton.interactable = interactable;
    }
}
