/*
 * Builds the main menu's card and token screens, backpack, VIP rank icons and texts, and profile,
 * in the fixed order set by BuildCardAndTokenScreens. The VIP level count is read once from the
 * scene's VIPManager and handed to both the draw weights and the VIP builder, so their arrays fit
 * the same levels. BuildSlotUnlockLevels sets both the number of deck build slots and the level
 * that opens each one, and the deck badge in the extras reads the same array. Each screen's panel
 * is gathered by PanelHoldingAll only after that screen's children are created.
 */
using BrivaVia;
using I2.Loc;
using Lightning;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start's part for the main menu's card and token screens (draw, merge, imbue, deck build),
/// the backpack, the VIP rank and texts, and the profile. Each screen's object is named after its class
/// and holds its panel, hidden until the screen's Show.
/// </summary>
public static partial class GameStart
{
    /// <summary>
    /// The player level that unlocks each of the build's eight slots.
    /// </summary>
    public static readonly int[] BuildSlotUnlockLevels = { 1, 1, 1, 1, 5, 10, 15, 20 };

    /// <summary>
    /// BuildVIP and BuildBackpack look up VIPScreen and CodeRedeemerPanel by name under the menu,
    /// so both objects must already exist before this runs.
    /// </summary>
    static void BuildCardAndTokenScreens(MMGui gui, Transform mainScreen)
    {
        Transform menu = gui.transform;
        // Awake has not run yet: the instance is found, not read from VIPManager.Instance.
        int vipLevels = Object.FindObjectOfType<VIPManager>().VIP_MAX_LVL;
        BuildCardDraw(menu, vipLevels);
        BuildTokenDraw(menu);
        BuildCardMerge(menu);
        BuildTokenMerge(menu);
        BuildCardImbue(menu);
        // The build screen is kept on the gui, where BuildMenuClicks later wires the DeckMenu
        // button to its Show.
        gui.cardBuildScreen = BuildCardBuild(menu);
        BuildBackpack(menu);
        BuildVIP(menu.Find("VIPScreen").GetComponent<VIPScreen>(), mainScreen, vipLevels);
        BuildProfile(menu);
    }

    static void BuildCardDraw(Transform menu, int vipLevels)
    {
        CardDrawScreen draw = Headless.Create<CardDrawScreen>("CardDrawScreen", menu);
        // Gold, tickets and gems each get their own array from a separate call, filled with the
        // same values.
        draw.drawWeightsForGold = DrawWeightsPerVIPLevel(vipLevels);
        draw.drawWeightsForTickets = DrawWeightsPerVIPLevel(vipLevels);
        draw.drawWeightsForGems = DrawWeightsPerVIPLevel(vipLevels);
        Label(ScriptLocalization.MM_DrawCards.LegendaryGuaranteed, draw.gemsDrawLegendaryText);
        PanelHoldingAll(draw, draw.panel);

        DrawResult result = draw.drawResult = Headless.Create<DrawResult>("DrawResult", draw.transform);
        result.cardHolder = Headless.Create<CenterHorizontalLayout>("cardHolder", result.panel.transform);
        // The result panel starts hidden.
        result.panel.SetActive(false);
    }

    /// <summary>
    /// One entry per VIP level: the two rarer tiers weigh more with each level.
    /// </summary>
    static CardDrawScreen.DrawWeights[] DrawWeightsPerVIPLevel(int vipLevels)
    {
        // There is one entry more than the level count, for levels 0 to max. For example, with a
        // maximum of 3 there are four entries: level 0 gives 90/10, level 1 gives 100/15, level 2
        // gives 110/20 and level 3 gives 120/25 for the two weights.
        CardDrawScreen.DrawWeights[] weights = new CardDrawScreen.DrawWeights[vipLevels + 1];
        for (int lvl = 0; lvl < weights.Length; lvl++)
        {
            weights[lvl] = new CardDrawScreen.DrawWeights { rarity2_weight = 90f + 10f * lvl, rarity3_weight = 10f + 5f * lvl };
        }
        return weights;
    }

    static void BuildTokenDraw(Transform menu)
    {
        TokenDrawScreen draw = Headless.Create<TokenDrawScreen>("TokenDrawScreen", menu);
        PanelHoldingAll(draw, draw.panel);
    }

    static void BuildCardMerge(Transform menu)
    {
        CardMergeScreen merge = Headless.Create<CardMergeScreen>("CardMergeScreen", menu);
        merge.cardInputs = new CardInput[3];
        for (int i = 0; i < merge.cardInputs.Length; i++)
        {
            // The inputs are named CardInput1 to CardInput3, each with its own lightning child and
            // its electricity hidden at build time.
            CardInput input = merge.cardInputs[i] = Headless.Create<CardInput>("CardInput" + (i + 1), merge.transform);
            input.lightning = Headless.Create<LightningObject>("lightning", input.transform);
            Label(ScriptLocalization.MM_ForgeCards.ChooseCard, input.chooseCardText);
            input.electricityGO.SetActive(false);
        }
        // Click's result is renamed so the merge button can be told apart from the token merge
        // button.
        Click(merge.mergeButton, merge.Merge).name = "CardMergeButton";
        PanelHolding(merge.mergeButton, merge.mergePriceText, merge.mergeButtonCountText);
        PanelHoldingAll(merge, merge.panel);
    }

    static void BuildTokenMerge(Transform menu)
    {
        TokenMergeScreen merge = Headless.Create<TokenMergeScreen>("TokenMergeScreen", menu);
        merge.tokenInputs = new TokenInput[3];
        for (int i = 0; i < merge.tokenInputs.Length; i++)
        {
            TokenInput input = merge.tokenInputs[i] = Headless.Create<TokenInput>("TokenInput" + (i + 1), merge.transform);
            input.lightning = Headless.Create<LightningObject>("lightning", input.transform);
            Label(ScriptLocalization.MM_ForgeTokens.ChooseToken, input.chooseTokenText);
            input.electricityGO.SetActive(false);
        }
        Click(merge.mergeButton, merge.Merge).name = "TokenMergeButton";
        PanelHolding(merge.mergePriceGO, merge.mergePriceText);
        PanelHoldingAll(merge, merge.panel);
    }

    static void BuildCardImbue(Transform menu)
    {
        CardImbueScreen imbue = Headless.Create<CardImbueScreen>("CardImbueScreen", menu);
        ImbueCardSlot cardSlot = imbue.cardSlot = Headless.Create<ImbueCardSlot>("ImbueCardSlot", imbue.transform);
        Label(ScriptLocalization.MM_ForgeCards.ChooseCard, cardSlot.chooseCardText);
        cardSlot.electricityGO.SetActive(false);
        ImbueTokenSlot tokenSlot = imbue.tokenSlot = Headless.Create<ImbueTokenSlot>("ImbueTokenSlot", imbue.transform);
        tokenSlot.lightning = Headless.Create<LightningObject>("lightning", tokenSlot.transform);
        Label(ScriptLocalization.MM_Imbue.ChooseToken, tokenSlot.chooseTokenText);
        tokenSlot.electricityGO.SetActive(false);
        tokenSlot.infoButton.SetActive(false);
        Click(imbue.imbueGO, imbue.ImbueTokensTapped).name = "ImbueButton";
        PanelHolding(imbue.imbueGO, imbue.imbuePriceText);
        PanelHolding(imbue.removeGO, imbue.removePriceText);
        PanelHoldingAll(imbue, imbue.panel);
    }

    static CardBuildScreen BuildCardBuild(Transform menu)
    {
        CardBuildScreen build = Headless.Create<CardBuildScreen>("CardBuildScreen", menu);
        // The slot count comes from the unlock table, so there are eight slots. Slot i opens at
        // BuildSlotUnlockLevels[i]; for example CardBuildSlot6 (index 5) opens at level 10.
        build.slots = new CardBuildSlot[BuildSlotUnlockLevels.Length];
        for (int i = 0; i < build.slots.Length; i++)
        {
            CardBuildSlot slot = build.slots[i] = Headless.Create<CardBuildSlot>("CardBuildSlot" + (i + 1), build.transform);
            slot.playerLvlToUnlock = BuildSlotUnlockLevels[i];
            // The slot's button field is replaced by what OwnButton returns for AddCardTapped.
            slot.button = OwnButton(slot.button, slot.AddCardTapped);
            // What the locked text's Localize component does: the slot fills in its level.
            Localize.MainTranslation = ScriptLocalization.MM_EditDeck.LockedSlot;
            slot.OnLocalization();
            Label(Localize.MainTranslation, slot.lockedGO);
            Label(ScriptLocalization.MM_EditDeck.TapToAdd, slot.emptyGO);
            Label(ScriptLocalization.MM_EditDeck.EditButton, slot.editSlotGO);
            slot.editSlotGO.SetActive(false);
            // Nesting: filledGO holds the card holder and the edit button, and unlockedGO holds
            // the empty and filled states.
            PanelHolding(slot.filledGO, slot.cardHolder, slot.editSlotGO.transform);
            PanelHolding(slot.unlockedGO, slot.emptyGO.transform, slot.filledGO.transform);
        }
        // The confirm button starts hidden.
        build.confirmButton.SetActive(false);
        PanelHoldingAll(build, build.panel);
        return build;
    }

    static void BuildBackpack(Transform menu)
    {
        BackpackScreen backpack = Headless.Create<BackpackScreen>("BackpackScreen", menu);
        InventoryManager inventory = backpack.inventory = Headless.Create<InventoryManager>("InventoryManager", backpack.transform);
        // The in-app gems and gems prefabs are separate, differently named prefabs that both carry
        // the GEMS currency.
        inventory.inventoryPrefab_InAppGems = InventoryItemPrefab("InAppGems", CurrencyManager.CURRENCY_TYPE.GEMS);
        inventory.inventoryPrefab_Gems = InventoryItemPrefab("Gems", CurrencyManager.CURRENCY_TYPE.GEMS);
        inventory.inventoryPrefab_Gold = InventoryItemPrefab("Gold", CurrencyManager.CURRENCY_TYPE.GOLD);
        inventory.inventoryPrefab_RandomCard = Headless.Prefab<InventoryItem_RandomCard>("RandomCard");
        // Inventory items are spaced 150 units apart along x.
        inventory.itemsSpacing = new Vector3(150f, 0f, 0f);

        // The main menu's code redeemer (the extras build it) pays its rewards through the backpack.
        backpack.redeemerPanel = menu.Find("CodeRedeemerPanel").GetComponent<CodeRedeemerPanel>();
        PanelHoldingAll(backpack, backpack.panel);
    }

    static InventoryItem_Currency InventoryItemPrefab(string name, CurrencyManager.CURRENCY_TYPE currency)
    {
        InventoryItem_Currency item = Headless.Prefab<InventoryItem_Currency>(name);
        item.currency = currency;
        return item;
    }

    /// <summary>
    /// The rank icon on the main screen (one per VIP level), and the VIP screen's texts and its
    /// descriptions of levels 1 to max.
    /// </summary>
    static void BuildVIP(VIPScreen vip, Transform mainScreen, int levels)
    {
        RankIcon rank = Headless.Create<RankIcon>("RankIcon", mainScreen);
        // The loop bound is inclusive, so there are levels + 1 icons. For example, a maximum of 3
        // gives the labels VIP 0 to VIP 3, indexed by level.
        rank.rankIcons = new GameObject[levels + 1];
        for (int lvl = 0; lvl <= levels; lvl++)
        {
            Text icon = Headless.Create<Text>("VIP" + lvl, rank.transform);
            icon.text = "VIP " + lvl;
            rank.rankIcons[lvl] = icon.gameObject;
        }

        Label("MAX", vip.maxGO);
        Label("Owned", vip.ownedVIP);
        // Descriptions exist only for levels 1 to max: index i holds level i + 1, whose text comes
        // from the term MM/VIP/VIP_desc_(i + 1).
        vip.vipDescriptions = new GameObject[levels];
        for (int i = 0; i < levels; i++)
        {
            Text description = Headless.Create<Text>("VIP_desc_" + (i + 1), vip.panel.transform);
            description.text = ScriptLocalization.Get("MM/VIP/VIP_desc_" + (i + 1));
            vip.vipDescriptions[i] = description.gameObject;
        }
    }

    static void BuildProfile(Transform menu)
    {
        PlayerProfile profile = Headless.Create<PlayerProfile>("PlayerProfile", menu);
        // The name label component goes on the profile's existing name text, while the level label
        // gets a new Text of its own.
        profile.playerNameText.gameObject.AddComponent<PlayerNameLabel>();
        Headless.Create<Text>("PlayerLevel", profile.transform).gameObject.AddComponent<PlayerLevelLabel>();
        profile.expBar = Headless.Create<EnergyBar>("expBar", profile.transform);
        Label(ScriptLocalization.MM_Profile.NextUpdate, profile.nextUpdateButtonGO);
        Label(ScriptLocalization.MM_Profile.BugReportSuccessBody, profile.bugReportSendPanel);
        GenderToggle gender = profile.genderToggle = Headless.Create<GenderToggle>("GenderToggle", profile.transform);
        Label("Lord", gender.lordGO);
        Label("Lady", gender.ladyGO);
        PanelHoldingAll(profile, profile.panel);
    }
}
