/*
 * Shows a level's rewards. The caller sets the flags and amounts through the properties and then
 * calls Refresh. Refresh shows or hides each reward object, writes the formatted amounts and
 * tribute bonuses, and lays the row out again. Nothing on screen changes until Refresh runs.
 */
using static BrivaVia.Lantelin;
using UnityEngine;
using UnityEngine.UI;

public class LevelRewards : MonoBehaviour
{
    [Header("Rewards")]
    public CenterHorizontalLayout layout;

    public GameObject cardGO;
    public Image cardImage;

    /// <summary>
    /// One sprite per CARD_RARITY, chosen by GetCardSprite.
    /// </summary>
    public Sprite card_common;
    public Sprite card_uncommon;
    public Sprite card_rare;
    public Sprite card_epic;
    public Sprite card_legendary;
    public Sprite card_mythical;
    public Sprite card_primal;

    public GameObject tokenGO;

    public GameObject goldGO;
    public Text goldRewardText;

    public GameObject gemsGO;
    public Text gemsRewardText;

    public GameObject dustGO;
    public Text dustRewardText;

    public GameObject xpGO;
    public Text xpRewardText;

    [Header("Tribute bonus")]
    public Text tributeBonusGoldText;
    public Text tributeBonusXPText;

    //####################################   M E M B E R S   ###########################################
    private bool rewardCard;
    private CARD_RARITY cardRarity;
    private bool rewardToken;

    private bool rewardGold;
    /// <summary>
    /// Gold, gems, dust and XP each pair a show flag with an amount; the amount text is written
    /// even while its flag hides the object.
    /// </summary>
    private int goldAmount;

    private bool rewardGems;
    private int gemsAmount;

    private bool rewardDust;
    private int dustAmount;

    private bool rewardXP;
    private int xpAmount;

    /// <summary>
    /// The tribute bonuses have amounts only and no show flag.
    /// </summary>
    private int tributeBonusGold;
    private int tributeBonusXP;

    //####################################   P U B L I C   ###########################################
    public bool RewardCard
    {
        get { return rewardCard; }
        set { rewardCard = value; }
    }

    public CARD_RARITY CardRarity
    {
        get { return cardRarity; }
        set { cardRarity = value; }
    }

    public bool RewardToken
    {
        get { return rewardToken; }
        set { rewardToken = value; }
    }

    public bool RewardGold
    {
        get { return rewardGold; }
        set { rewardGold = value; }
    }

    public int GoldAmount
    {
        get { return goldAmount; }
        set { goldAmount = value; }
    }

    public bool RewardGems
    {
        get { return rewardGems; }
        set { rewardGems = value; }
    }

    public int GemsAmount
    {
        get { return gemsAmount; }
        set { gemsAmount = value; }
    }

    public bool RewardDust
    {
        get { return rewardDust; }
        set { rewardDust = value; }
    }

    public int DustAmount
    {
        get { return dustAmount; }
        set { dustAmount = value; }
    }

    public bool RewardXP
    {
        get { return rewardXP; }
        set { rewardXP = value; }
    }

    public int XpAmount
    {
        get { return xpAmount; }
        set { xpAmount = value; }
    }

    public int TributeBonusGold
    {
        get { return tributeBonusGold; }
        set { tributeBonusGold = value; }
    }

    public int TributeBonusXP
    {
        get { return tributeBonusXP; }
        set { tributeBonusXP = value; }
    }

    public void Refresh()
    {
        cardGO.SetActive(RewardCard);
        // The sprite is set even when the card itself is hidden.
        cardImage.sprite = GetCardSprite(CardRarity);

        tokenGO.SetActive(RewardToken);

        goldGO.SetActive(RewardGold);
        goldRewardText.text = Utils.GetFormatedAmount(GoldAmount);

        gemsGO.SetActive(RewardGems);
        gemsRewardText.text = Utils.GetFormatedAmount(GemsAmount);

        dustGO.SetActive(RewardDust);
        dustRewardText.text = Utils.GetFormatedAmount(DustAmount);

        xpGO.SetActive(RewardXP);
        xpRewardText.text = Utils.GetFormatedAmount(XpAmount);

        // The layout is rebuilt now and once more 0.05 s later. Invoke finds RefreshLayout by its
        // name string, so renaming that method stops the second pass without a compile error.
        layout.UpdateLayout();
        Invoke("RefreshLayout", 0.05f);

        // Tribute texts are always written, including the zeros set for an already won level.
        tributeBonusGoldText.text = Utils.GetFormatedAmount(TributeBonusGold);
        tributeBonusXPText.text = Utils.GetFormatedAmount(TributeBonusXP);
    }

    private void RefreshLayout()
    {
        layout.UpdateLayout();
    }

    private Sprite GetCardSprite(CARD_RARITY rarity)
    {
        switch (rarity)
        {
            case CARD_RARITY.COMMON:
                return card_common;

            case CARD_RARITY.UNCOMMON:
                return card_uncommon;

            case CARD_RARITY.RARE:
                return card_rare;

            case CARD_RARITY.EPIC:
                return card_epic;

            case CARD_RARITY.LEGENDARY:
                return card_legendary;

            case CARD_RARITY.MYTHICAL:
                return card_mythical;

            case CARD_RARITY.PRIMAL:
                return card_primal;

            // A rarity without its own case is logged and shown with the common sprite.
            default:
                Debug.Log("Unknown CARD_RARITY: " + rarity);
                return card_common;
        }
    }
}
