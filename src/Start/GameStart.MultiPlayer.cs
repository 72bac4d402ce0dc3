/*
 * Builds the objects of the MultiPlayer scene: a shared background image, a PlayerRaids object
 * given the "Raids" shared group id, and a manager whose Gui holds the raids screen and the
 * raiding world screen. Each screen builder creates its screen under the Gui, hands it the same
 * background through Background, fills its fields with child objects and wires button listeners,
 * then folds every remaining child under the screen's panel through PanelHoldingAll, which leaves
 * the panel hidden. The raids market is built through Ware, which makes one RaidsMarketItem per
 * ware with its prices and title, plus a kind component beneath it that is linked to the item in
 * both directions.
 */
using System.Collections.Generic;
using BrivaVia;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The "MultiPlayer" scene (MMManager.LoadScene("MultiPlayer")): the raid members (PlayerRaids, in
/// the shared group "Raids"), the raids screen (RaidsScreen: EnterRaidTapped, RetaliationTapped)
/// with the ruby mine (RubyMinePanel: ClaimTapped; "RubyMine" is the currency), the storage's carts, the shield (BuyRaidsShieldScreen:
/// Show, BuyShieldTapped), the raids market (RaidsMarket.Show, Market* BuyItemTapped), the raided log
/// and the retaliations; and the raiding world (RaidingWorldScreen: FindNextTapped, AttackTapped)
/// with the defender's info. MultiPlayerGui.ShowRaidsScreen goes back to the raids screen.
/// </summary>
public static partial class GameStart
{
    public const string MultiPlayerScene = "MultiPlayer";
    /// <summary>
    /// Handed to PlayerRaids.sharedGroupId when the scene is built.
    /// </summary>
    public const string RaidsSharedGroup = "Raids";

    private static void BuildMultiPlayer()
    {
        // One Image at the scene root, passed to both screens' Background calls, so both screens
        // are handed the same image.
        Image background = Headless.Create<Image>("Background");
        Headless.Create<PlayerRaids>("PlayerRaids").sharedGroupId = RaidsSharedGroup;

        MultiPlayerManager manager = Headless.Create<MultiPlayerManager>("MultiPlayerManager");
        // The Gui sits at the scene root; both screens are created under its transform.
        MultiPlayerGui gui = manager.Gui = Headless.Create<MultiPlayerGui>("MultiPlayerGui");
        gui.raidsScreen = BuildRaidsScreen(gui.transform, background);
        gui.raidingWorldScreen = BuildRaidingWorldScreen(gui.transform, background);
    }

    private static RaidsScreen BuildRaidsScreen(Transform parent, Image background)
    {
        RaidsScreen screen = Headless.Create<RaidsScreen>("RaidsScreen", parent);
        Transform t = screen.transform;
        // PanelHoldingAll at the end leaves any child carrying a BackgroundChanger outside the
        // panel, so a changer under the screen is not hidden with it.
        screen.backgroundChanger = Background(screen, background, "Raids");

        // CurrencyText clears gems first, so each label ends with only the flag set here; the Gems
        // label sets it back to true.
        CurrencyText("Rubies", t).rubies = true;
        CurrencyText("Gems", t).gems = true;
        Headless.Create<Text>("Food", t).gameObject.AddComponent<FoodLabel>();

        RubyMine mine = screen.rubyMine = Headless.Create<RubyMine>("RubyMinePanel", t);
        // The claim amount text becomes a child of the claim button, so it moves and hides with
        // the button.
        mine.claimAmountText.transform.SetParent(mine.claimButton.transform, false);

        RubyStorage storage = screen.rubyStorage = Headless.Create<RubyStorage>("RubyStorage", t);
        storage.storageBar = Headless.Create<EnergyBar>("StorageBar", storage.transform);
        // Six carts, named Cart1 to Cart6 from i + 1, each with its own empty and full sprite
        // objects named CartEmpty and CartFull.
        storage.carts = new RubyCart[6];
        for (int i = 0; i < storage.carts.Length; i++)
        {
            RubyCart cart = storage.carts[i] = Headless.Create<RubyCart>("Cart" + (i + 1), storage.transform);
            cart.emptySprite = new Sprite { name = "CartEmpty" };
            cart.fullSprite = new Sprite { name = "CartFull" };
        }

        RaidsShield shield = screen.raidsShield = Headless.Create<RaidsShield>("RaidsShield", t);
        // Two children under the shield's unlocked object: HasShield holds the countdown, and
        // NoShield holds the buy text and later the click that opens the buy screen.
        GameObject hasShield = new GameObject("HasShield"), noShield = new GameObject("NoShield");
        hasShield.transform.SetParent(shield.unlockedGO.transform, false);
        noShield.transform.SetParent(shield.unlockedGO.transform, false);
        shield.hasShieldGOs = new GameObject[] { hasShield };
        shield.noShieldGOs = new GameObject[] { noShield };
        shield.buyButtonText.transform.SetParent(noShield.transform, false);
        shield.reflectEffect = shield.shieldImage.gameObject.AddComponent<_2dxFX_Shiny_Reflect>();
        shield.countdown = Headless.Create<RaidsShieldCountdown>("RaidsShieldCountdown", hasShield.transform);

        screen.enterRaidButton = Headless.Create<MenuButton>("EnterRaidButton", t);
        // OwnButton destroys the child button the helper made and returns a Button on the
        // MenuButton's own object, whose click calls EnterRaidTapped.
        screen.enterRaidButton.button = OwnButton(screen.enterRaidButton.button, screen.EnterRaidTapped);
        screen.retaliationLogger = Headless.Create<RetaliationLogger>("RetaliationLogger", t);
        // The same RetaliationLogger type is used twice, told apart only by its object name.
        screen.helperLogger = Headless.Create<RetaliationLogger>("HelperLogger", t);
        screen.retaliationsButton = Headless.Create<MenuButton>("RetaliationsButton", t);
        screen.retaliationsButton.button = OwnButton(screen.retaliationsButton.button, screen.RetaliationTapped);
        screen.retaliationLock.transform.SetParent(screen.retaliationsButton.transform, false);

        Retaliations retaliations = screen.retaliations = Headless.Create<Retaliations>("Retaliations", t);
        // The retaliate click is wired once on the template, so every log made from
        // retaliationLogPrefab carries that listener.
        RetaliationLog log = Headless.Prefab<RetaliationLog>("RetaliationLog");
        log.retaliationButton.onClick.AddListener(log.RetaliateTapped);
        retaliations.retaliationLogPrefab = log.gameObject;
        PanelHolding(retaliations.panel, retaliations.content);

        RaidedLog raided = screen.raidedLog = Headless.Create<RaidedLog>("RaidedLog", t);
        PanelHolding(raided.panel, raided.logText);

        BuyRaidsShieldScreen buyShield = Headless.Create<BuyRaidsShieldScreen>("BuyRaidsShieldScreen", t);
        buyShield.buyButton.onClick.AddListener(buyShield.BuyShieldTapped);
        // Tapping the NoShield object calls buyShield.Show; the buy screen's panel is hidden by
        // the next line until then.
        Click(noShield, buyShield.Show);
        PanelHolding(buyShield.panel, buyShield.buyButton, buyShield.priceText);
        BuildRaidsMarket(t);

        // Runs after every child exists; any child created after this call would stay outside the
        // panel and visible while the screen's panel is hidden.
        PanelHoldingAll(screen, screen.panel);
        return screen;
    }

    /// <summary>
    /// The market's wares (objects Market*): currencies, cards and tokens, the mine and storage
    /// upgrades (priced by level), and the one-time shield and retaliation unlocks.
    /// </summary>
    private static void BuildRaidsMarket(Transform parent)
    {
        RaidsMarket market = Headless.Create<RaidsMarket>("RaidsMarket", parent);
        // The show tween is added on the panel object itself.
        market.showTween = market.panel.AddComponent<EasyTween>();
        List<RaidsMarketItem> items = new List<RaidsMarketItem>();

        // Each Ware call appends to items, so market.items keeps this listing order, from the gems
        // ware first to the retaliation unlock last.
        RaidsMarketItem_Currency gems = Ware<RaidsMarketItem_Currency>(market, items, "MarketGems", 500, "100 gems");
        gems.type = CurrencyManager.CURRENCY_TYPE.GEMS;
        gems.amount = 100;
        RaidsMarketItem_Currency gold = Ware<RaidsMarketItem_Currency>(market, items, "MarketGold", 300, "10,000 gold");
        gold.type = CurrencyManager.CURRENCY_TYPE.GOLD;
        gold.amount = 10000;
        RaidsMarketItem_Currency food = Ware<RaidsMarketItem_Currency>(market, items, "MarketFood", 200, "50 food");
        food.type = CurrencyManager.CURRENCY_TYPE.FOOD;
        food.amount = 50;
        Ware<RaidsMarketItem_Card>(market, items, "MarketEpicCard", 1500, "A random epic card").cardRarity = CARD_RARITY.EPIC;
        Ware<RaidsMarketItem_Card>(market, items, "MarketLegendaryCard", 5000, "A random legendary card").cardRarity = CARD_RARITY.LEGENDARY;
        // The one-of-a-kind wares get sold-out ids 0 to 3; every other ware keeps the default -1.
        RaidsMarketItem_CardSpecific card = Ware<RaidsMarketItem_CardSpecific>(market, items, "MarketWyvern", 8000, null, soldOutID: 0);
        card.card = Google2u.Cards.rowIds.WYVERN_0;
        card.cardPreview = Headless.Create<CardUI>("CardFace", card.transform).gameObject.AddComponent<CardPreview>();
        Ware<RaidsMarketItem_Token>(market, items, "MarketToken", 400, "A random token");
        RaidsMarketItem_TokenSpecific token = Ware<RaidsMarketItem_TokenSpecific>(market, items, "MarketPowerToken", 2000, null, soldOutID: 1);
        token.token = Google2u.Tokens.rowIds.POWER_1;
        token.tokenPreview = Headless.Create<TokenUI>("TokenFace", token.transform).gameObject.AddComponent<TokenPreview>();
        // Upgrades pass a price of 0 and a null title, which Ware turns into an empty title.
        Ware<RaidsMarketItem_RubyMineUpgrade>(market, items, "MarketRubyMineUpgrade", 0, null);
        Ware<RaidsMarketItem_RubyStorageUpgrade>(market, items, "MarketRubyStorageUpgrade", 0, null);
        Ware<RaidsMarketItem_RaidsShieldUnlock>(market, items, "MarketShieldUnlock", 200, "Unlocks the raids shield", soldOutID: 2);
        Ware<RaidsMarketItem_RetaliationUnlock>(market, items, "MarketRetaliationUnlock", 200, "Unlocks retaliations", soldOutID: 3);

        market.items = items.ToArray();
        // The wares were created under market.panel in Ware, so hiding the panel hides them all
        // without a PanelHolding call.
        market.panel.SetActive(false);
    }

    /// <summary>
    /// One ware of the market priced in rubies (the upgrades price themselves), its kind beside it.
    /// </summary>
    private static T Ware<T>(RaidsMarket market, List<RaidsMarketItem> items, string name, int rubies, string title, int soldOutID = -1)
        where T : RaidsMarketItem_BaseClass
    {
        // Each ware is created under the market's panel and shows only while the panel does.
        RaidsMarketItem item = Headless.Create<RaidsMarketItem>(name, market.panel.transform);
        item.rubyPrice = rubies;
        // Only the ruby price is set; the ticket price is zeroed for every ware.
        item.ticketPrice = 0;
        item.soldOutID = soldOutID;
        item.titleText.text = title ?? string.Empty;
        // Naming the Button renames its object, so priceGO of the gems ware becomes
        // "MarketGemsBuy"; tapping it calls BuyItemTapped.
        Click(item.priceGO, item.BuyItemTapped).name = name + "Buy";
        item.rubyPriceText.transform.SetParent(item.priceGO.transform, false);
        // Each of the gems, gold and ticket price objects is hidden with its text under it, then
        // moved under priceGO, where it stays hidden.
        PanelHolding(item.gemsPriceGO, item.gemsPriceText);
        PanelHolding(item.goldPriceGO, item.goldPriceText);
        PanelHolding(item.ticketsPriceGO, item.ticketPriceText);
        item.gemsPriceGO.transform.SetParent(item.priceGO.transform, false);
        item.goldPriceGO.transform.SetParent(item.priceGO.transform, false);
        item.ticketsPriceGO.transform.SetParent(item.priceGO.transform, false);
        // The sold-out object holds a "Sold out" label and starts hidden.
        PanelHolding(item.soldOutGO, Label("Sold out"));

        // The kind is a child named after its type, such as "RaidsMarketItem_Currency", and is
        // linked to the item both ways.
        T kind = Headless.Create<T>(typeof(T).Name, item.transform);
        kind.marketItem = item;
        item.item = kind;
        items.Add(item);
        return kind;
    }

    private static RaidingWorldScreen BuildRaidingWorldScreen(Transform parent, Image background)
    {
        RaidingWorldScreen screen = Headless.Create<RaidingWorldScreen>("RaidingWorldScreen", parent);
        Transform t = screen.transform;
        screen.backgroundChanger = Background(screen, background, "RaidingWorld");

        DefenderInfo defender = screen.defenderInfo = Headless.Create<DefenderInfo>("DefenderInfo", t);
        // Eight defender card slots, named DefenderCard1 to DefenderCard8.
        defender.slots = new PlayerViewCardSlot[8];
        for (int i = 0; i < defender.slots.Length; i++)
        {
            defender.slots[i] = Headless.Create<PlayerViewCardSlot>("DefenderCard" + (i + 1), defender.transform);
        }

        SearchingPath path = screen.searchingPath = Headless.Create<SearchingPath>("SearchingPath", t);
        path.curve = Headless.Create<BCurve3>("Curve", path.transform);
        // The path's bounds span -3 to 3 on x and -2 to 2 on y.
        path.minX = -3f; path.maxX = 3f; path.minY = -2f; path.maxY = 2f;

        SearchingAttackButton search = screen.searchingAttackButton = Headless.Create<SearchingAttackButton>("SearchingAttackButton", t);
        search.button = Headless.Create<MenuButton>("AttackButton", search.transform);
        // The mover follows the path's curve and starts disabled.
        search.mover = search.gameObject.AddComponent<MoveOnBCurve>();
        search.mover.curve = path.curve;
        search.mover.enabled = false;
        search.searchingGOs = new GameObject[] { Label("Searching...").gameObject };
        search.attackGOs = new GameObject[] { Label("Attack").gameObject };
        // The searching label sits under the search object, the attack label under its attack
        // button.
        foreach (GameObject go in search.searchingGOs) go.transform.SetParent(search.transform, false);
        foreach (GameObject go in search.attackGOs) go.transform.SetParent(search.button.transform, false);

        screen.warlordLoader = Headless.Create<WarlordLoader>("WarlordLoader", t);
        PanelHoldingAll(screen, screen.panel);
        return screen;
    }
}
