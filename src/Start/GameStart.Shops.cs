/*
 * Builds the main menu's shops under the MMGui: an in-app merchant when none exists yet, the
 * bazaar, the casino, the daily sign-in, the login reward button and the time-limited offers.
 * Bazaar deals and spin rewards are objects made through Headless.Prefab, each paired with a
 * weight; Deal composes a deal from two callbacks, one adding what it grants and one adding its
 * price, so any item can be combined with any price. Components that show currencies have each
 * icon object hidden with its amount text beneath it, so a text shows only while its icon object
 * is active. The in-app ids given to the offer buy buttons are the ids of the merchant's products.
 */
using System;
using BrivaVia;
using UnityEngine;
using CURRENCY = BrivaVia.CurrencyManager.CURRENCY_TYPE;

/// <summary>
/// The start's part for the shops of the main menu: the bazaar, the casino, the daily sign-in,
/// the login reward and the time-limited offers with the in-app merchant. Their rewards show in
/// the reward panel.
/// </summary>
public static partial class GameStart
{
    static void BuildShops(MMGui gui, MainScreen mainScreen)
    {
        Transform menu = gui.transform;
        // The merchant is created only when InAppMerchant.Instance is null; it has four products,
        // one of 1000 gems and three tiers of one mythical card each.
        if (InAppMerchant.Instance == null)
        {
            InAppMerchant merchant = Keep(Headless.Create<InAppMerchant>("InAppMerchant"));
            merchant.products = new[] {
                new InAppProduct { id = "gems_sale90", gems = 1000 },
                new InAppProduct { id = "myth2nd_tier1", cards = 1, cardRarity = CARD_RARITY.MYTHICAL },
                new InAppProduct { id = "myth2nd_tier2", cards = 1, cardRarity = CARD_RARITY.MYTHICAL },
                new InAppProduct { id = "myth2nd_tier3", cards = 1, cardRarity = CARD_RARITY.MYTHICAL },
            };
        }

        // Only the bazaar is stored on the gui; the casino and sign-in screens are reached through
        // their own objects.
        gui.bazaarScreen = BuildBazaar(menu);
        BuildCasino(menu);
        BuildSignIn(menu);
        LoginRewardButton loginReward = Headless.Create<LoginRewardButton>("LoginRewardButton", mainScreen.transform);
        // Swaps the helper-made child button for a Button on the LoginRewardButton's own object,
        // whose click calls GrabReward.
        loginReward.button = OwnButton(loginReward.button, loginReward.GrabReward);
        BuildOffers(gui, mainScreen.transform);
    }

    static BazaarScreen BuildBazaar(Transform menu)
    {
        BazaarScreen bazaar = Headless.Create<BazaarScreen>("BazaarScreen", menu);
        bazaar.deals = Headless.Create<CenterHorizontalLayout>("Deals", bazaar.panel.transform);
        // The panel is hidden directly; the deals layout stays under it.
        bazaar.panel.SetActive(false);
        // Eight weighted deals with ids 1 to 7 and 9; id 8 belongs to the special dealer. Weights
        // are 2 or 1 and add up to 11.
        bazaar.bazaarDeals = new[] {
            DealWeight(Deal(1, "VideoGold", CurrencyItem(CURRENCY.GOLD, 1000), VideoPrice), 2f),
            DealWeight(Deal(2, "VideoFood", CurrencyItem(CURRENCY.FOOD, 20), VideoPrice), 1f),
            DealWeight(Deal(3, "GemsGold", CurrencyItem(CURRENCY.GOLD, 5000), CurrencyPrice(CURRENCY.GEMS, 50, true)), 2f),
            DealWeight(Deal(4, "GoldFood", CurrencyItem(CURRENCY.FOOD, 50), CurrencyPrice(CURRENCY.GOLD, 2000, false)), 2f),
            DealWeight(Deal(5, "GemsCard", CardItem(CARD_RARITY.RARE), CurrencyPrice(CURRENCY.GEMS, 100, true)), 1f),
            DealWeight(Deal(6, "GoldToken", d => Headless.Add<BazaarItem_Token>(d.gameObject), CurrencyPrice(CURRENCY.GOLD, 3000, false)), 1f),
            DealWeight(Deal(7, "GemsFreeSpins", CurrencyItem(CURRENCY.FREE_SPINS, 3), CurrencyPrice(CURRENCY.GEMS, 30, true)), 1f),
            DealWeight(Deal(9, "GemsRaidsShield", d => Headless.Add<BazaarItem_RaidsShield>(d.gameObject), CurrencyPrice(CURRENCY.GEMS, 50, true)), 1f),
        };
        SpecialBazaarDealer_CurrencyBand dealer = Headless.Create<SpecialBazaarDealer_CurrencyBand>("SpecialDealer", bazaar.transform);
        // The special dealer keeps its own deal, outside the weighted list.
        dealer.deal = Deal(8, "BandGemsEpic", CardItem(CARD_RARITY.EPIC), CurrencyPrice(CURRENCY.GEMS, 100, true));
        bazaar.specialDealers = new AbstractSpecialBazaarDealer[] { dealer };
        return bazaar;
    }

    static BazaarDealItem DealWeight(BazaarDeal deal, float weight)
    {
        return new BazaarDealItem { item = deal, weight = weight };
    }

    /// <summary>
    /// A deal template: the deal, what it grants and what it costs, on one object.
    /// </summary>
    static BazaarDeal Deal(int id, string name, Action<BazaarDeal> item, Action<BazaarDeal> price)
    {
        // The object is named with a "Deal_" prefix, such as "Deal_VideoGold"; the item callback
        // runs before the price callback, and both add components to this same object.
        BazaarDeal deal = Headless.Prefab<BazaarDeal>("Deal_" + name);
        deal.DealID = id;
        deal.dealName = name;
        item(deal);
        price(deal);
        return deal;
    }

    static Action<BazaarDeal> CurrencyItem(CURRENCY type, int amount)
    {
        // Nothing is built when CurrencyItem is called; the work happens when Deal invokes the
        // returned callback on its deal.
        return d => {
            BazaarItem_Currency item = Headless.Add<BazaarItem_Currency>(d.gameObject);
            PanelHolding(item.currencyIcon_gold, item.amountText_Gold);
            PanelHolding(item.currencyIcon_gems, item.amountText_Gems);
            PanelHolding(item.currencyIcon_food, item.amountText_Food);
            PanelHolding(item.currencyIcon_freeSpin, item.amountText_FreeSpins);
            PanelHolding(item.currencyIcon_dust, item.amountText_Dust);
            item.currencyType = type;
            item.currencyAmount = amount;
        };
    }

    static Action<BazaarDeal> CardItem(CARD_RARITY rarity)
    {
        return d => Headless.Add<BazaarItem_Card>(d.gameObject).rarity = rarity;
    }

    /// <summary>
    /// The price component has only gold, gems and food icons; the deals above ask for confirmation
    /// on gem prices and not on gold prices.
    /// </summary>
    static Action<BazaarDeal> CurrencyPrice(CURRENCY type, int amount, bool confirm)
    {
        return d => {
            BazaarPrice_Currency price = Headless.Add<BazaarPrice_Currency>(d.gameObject);
            PanelHolding(price.currencyIcon_gold, price.amountText_Gold);
            PanelHolding(price.currencyIcon_gems, price.amountText_Gems);
            PanelHolding(price.currencyIcon_food, price.amountText_Food);
            price.currencyType = type;
            price.currencyAmount = amount;
            price.confirmationNeeded = confirm;
        };
    }

    /// <summary>
    /// Used as a method group where an Action&lt;BazaarDeal&gt; is expected; a video price needs no
    /// settings.
    /// </summary>
    static void VideoPrice(BazaarDeal deal)
    {
        Headless.Add<BazaarPrice_Video>(deal.gameObject);
    }

    static void BuildCasino(Transform menu)
    {
        CasinoScreen casino = Headless.Create<CasinoScreen>("CasinoScreen", menu);
        casino.spin = Headless.Create<Spin>("Spin", casino.panel.transform);
        casino.spin.spinWheel = Headless.Create<CenterHorizontalLayout>("SpinWheel", casino.spin.transform);
        // The spin component starts disabled.
        casino.spin.enabled = false;
        SpinButton spinButton = Headless.Create<SpinButton>("SpinButton", casino.panel.transform);
        // The Button goes on the SpinButton's own object, whose click calls SpinTapped.
        Click(spinButton.gameObject, casino.SpinTapped);
        PanelHolding(spinButton.freeSpinGO, spinButton.freeSpinText);
        PanelHolding(spinButton.gemsSpinGO, spinButton.gemsPriceText);
        casino.panel.SetActive(false);
        // Seven weighted rewards whose weights add up to 15; gold has the largest weight, 4.
        casino.spinRewards = new[] {
            SpinWeight(SpinCurrency(CURRENCY.GOLD, 500, 2000), 4f),
            SpinWeight(SpinCurrency(CURRENCY.GEMS, 5, 20), 2f),
            SpinWeight(SpinCurrency(CURRENCY.FOOD, 10, 30), 3f),
            SpinWeight(SpinCurrency(CURRENCY.FREE_SPINS, 1, 2), 1f),
            SpinWeight(SpinCurrency(CURRENCY.DUST, 100, 500), 3f),
            SpinWeight(SpinCard(CARD_RARITY.RARE), 1f),
            SpinWeight(Headless.Prefab<SpinReward_RandomToken>("Spin_Token"), 1f),
        };
    }

    static SpinRewardWeight SpinWeight(AbstractSpinReward reward, float weight)
    {
        return new SpinRewardWeight { item = reward, weight = weight };
    }

    static AbstractSpinReward SpinCurrency(CURRENCY type, int min, int max)
    {
        // The prefab is named from the enum member, so gold gives "Spin_GOLD".
        SpinReward_Currency reward = Headless.Prefab<SpinReward_Currency>("Spin_" + type);
        reward.currency = type;
        reward.minValue = min;
        reward.maxValue = max;
        return reward;
    }

    static AbstractSpinReward SpinCard(CARD_RARITY rarity)
    {
        SpinReward_RandomCard reward = Headless.Prefab<SpinReward_RandomCard>("Spin_Card");
        reward.rarity = rarity;
        return reward;
    }

    /// <summary>
    /// A week of sign-in rewards, Day1 to Day7.
    /// </summary>
    static void BuildSignIn(Transform menu)
    {
        SignInScreen signIn = Headless.Create<SignInScreen>("SignInScreen", menu);
        // Seven days, Day1 to Day7 from i + 1, each with its own button swapped by OwnButton to
        // call Tapped.
        signIn.rewards = new SignInReward[7];
        for (int i = 0; i < signIn.rewards.Length; i++)
        {
            SignInReward day = signIn.rewards[i] = Headless.Create<SignInReward>("Day" + (i + 1), signIn.panel.transform);
            day.button = OwnButton(day.button, day.Tapped);
        }
        // Runs after the days were created under the panel; the day text joins them and the panel
        // is hidden.
        PanelHolding(signIn.panel, signIn.dayText);
        // Index 0 is Day1 with 1000 gold; Day4 gives a token and Day7 a card, with no amount set.
        SignInCurrency(signIn.rewards[0], CURRENCY.GOLD, 1000);
        SignInCurrency(signIn.rewards[1], CURRENCY.GEMS, 20);
        SignInCurrency(signIn.rewards[2], CURRENCY.DUST, 500);
        Headless.Add<SignInReward_Token>(signIn.rewards[3].gameObject);
        SignInCurrency(signIn.rewards[4], CURRENCY.TICKETS, 2);
        SignInCurrency(signIn.rewards[5], CURRENCY.GOLD, 5000);
        Headless.Add<SignInReward_Card>(signIn.rewards[6].gameObject);
    }

    static void SignInCurrency(SignInReward day, CURRENCY type, int amount)
    {
        // Four icon objects, gold, gems, dust and tickets, each hiding its text.
        SignInReward_Currency reward = Headless.Add<SignInReward_Currency>(day.gameObject);
        PanelHolding(reward.goldGO, reward.goldText);
        PanelHolding(reward.gemsGO, reward.gemsText);
        PanelHolding(reward.dustGO, reward.dustText);
        PanelHolding(reward.ticketsGO, reward.ticketsText);
        reward.type = type;
        reward.amount = amount;
    }

    /// <summary>
    /// The offers' panels and buy buttons; the 90% sale is offered from level 1.
    /// </summary>
    static void BuildOffers(MMGui gui, Transform root)
    {
        OffersManager offers = gui.offersManager = Headless.Create<OffersManager>("OffersManager", gui.transform);
        offers.offerSelection = Headless.Create<OfferSelection>("OfferSelection", offers.transform);
        offers.offerSelection.offerToSelectPrefab = Headless.Prefab<OfferToSelect>("OfferToSelect");
        PanelHolding(offers.offerSelection.panel, offers.offerSelection.offersParent);

        offers.offerSale90 = Headless.Create<OfferSale90>("OfferSale90", offers.transform);
        // "gems_sale90" is the id of the merchant's 1000-gem product.
        Headless.Create<OfferSale90BuyButton>("OfferSale90BuyButton", offers.offerSale90.panel.transform).inAppID = "gems_sale90";
        PanelHolding(offers.offerSale90.panel, offers.offerSale90.expireText);

        offers.offerCard2ndMyth = Headless.Create<OfferCard2ndMyth>("OfferCard2ndMyth", offers.transform);
        OfferCard2ndMythBuyButton buy = offers.offerCard2ndMyth.buyButton =
            Headless.Create<OfferCard2ndMythBuyButton>("OfferCard2ndMythBuyButton", offers.offerCard2ndMyth.panel.transform);
        // Prices are display strings; each tier's id is one of the merchant's mythical card
        // products.
        buy.tier1_price = "$4.99";
        buy.tier1_inAppID = "myth2nd_tier1";
        buy.tier2_price = "$9.99";
        buy.tier2_inAppID = "myth2nd_tier2";
        buy.tier3_price = "$19.99";
        buy.tier3_inAppID = "myth2nd_tier3";
        PanelHolding(offers.offerCard2ndMyth.panel, offers.offerCard2ndMyth.expireText);

        MMOfferButton offerButton = gui.mmOfferButton = Headless.Create<MMOfferButton>("MMOfferButton", root);
        PanelHolding(offerButton.model, offerButton.expireText);
        // The sale trigger needs player level 1; the mythical card trigger keeps its defaults.
        Headless.Create<OfferTrigger_Sale90>("OfferTrigger_Sale90", gui.transform).minPlayerLevel = 1;
        Headless.Create<OfferTrigger_Card2ndMyth>("OfferTrigger_Card2ndMyth", gui.transform);
    }
}
