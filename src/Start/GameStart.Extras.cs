using System;
using System.IO;
using System.Reflection;
using BrivaVia;
using UnityEngine;
using UnityEngine.UI;
using CURRENCY = BrivaVia.CurrencyManager.CURRENCY_TYPE;

/// <summary>
/// The main menu's extras: bazaar, casino, daily sign-in, login reward, badges and locks,
/// achievements, daily quests, code redeem, rate-me, news, world log, time-limited offers, the
/// social button, the energy labels and the splash; and the objects kept across scenes that
/// they use (the store merchant, the chat connection, the achievements).
/// </summary>
public static partial class GameStart
{
    public const string SocialScene = "Social";

    private static void BuildExtras(MMGui gui, MainScreen mainScreen, Transform root)
    {
        BuildKeptExtras();

        gui.bazaarScreen = BuildBazaar(root);
        BuildCasino(root);
        BuildSignIn(root);
        Headless.Create<LoginRewardButton>("LoginRewardButton", root);
        BuildBadges(root, mainScreen);
        BuildCodeRedeemer(root);

        RateMePanel rateMe = Headless.Create<RateMePanel>("RateMePanel", root);
        rateMe.panel.SetActive(false);
        gui.rateMePanel = rateMe;

        // the news are asked for once the player is logged in, as the main menu then comes up
        NewsPanel news = Headless.Create<NewsPanel>("NewsPanel", root);
        news.newsPanel.SetActive(false);
        news.gameObject.SetActive(false);
        PlayFabMaster.Instance.CallAfterEverythingIsLoaded(() => news.gameObject.SetActive(true));

        WorldLoggerDisplayer worldLog = Headless.Create<WorldLoggerDisplayer>("WorldLoggerDisplayer", root);
        worldLog.oneLineLog = Headless.Create<Text>("oneLineLog", worldLog.oneLineGO.transform);
        worldLog.allLinesLog = Headless.Create<Text>("allLinesLog", worldLog.allLinesGO.transform);

        BuildOffers(gui, root);

        MMSocialButton social = Headless.Create<MMSocialButton>("MMSocialButton", root);
        social.images = new[] { Headless.Create<Image>("Icon", social.transform) };
        social.connectedColor = Color.white;
        social.notConnectedColor = Color.gray;

        Headless.Create<Text>("FoodLabel", root).gameObject.AddComponent<FoodLabel>();
        Headless.Create<EnergyLabel>("EnergyLabel", root);
        Headless.Create<EnergyTimeLabel>("EnergyTimeLabel", root);
    }

    /// <summary>
    /// Built with the first main menu only: the merchant, the chat connection, the achievements
    /// (login participants through AchievementManager), the sign-in path's length and the splash.
    /// </summary>
    private static void BuildKeptExtras()
    {
        if (InAppMerchant.Instance != null)
        {
            return;
        }

        InAppMerchant merchant = Headless.Create<InAppMerchant>("InAppMerchant");
        UnityEngine.Object.DontDestroyOnLoad(merchant.gameObject);
        merchant.products = new[] {
            new InAppProduct { id = "gems_sale90", gems = 1000 },
            new InAppProduct { id = "myth2nd_tier1", cards = 1, cardRarity = CARD_RARITY.MYTHICAL },
            new InAppProduct { id = "myth2nd_tier2", cards = 1, cardRarity = CARD_RARITY.MYTHICAL },
            new InAppProduct { id = "myth2nd_tier3", cards = 1, cardRarity = CARD_RARITY.MYTHICAL },
        };

        Headless.Create<ChatClientPhotonManager>("ChatClientPhotonManager");
        Lantelin.Social.Server.CodeRedeemer.url = DataUrl("Codes.json");

        MessageReceiver messages = Headless.Create<MessageReceiver>("MessageReceiver");
        UnityEngine.Object.DontDestroyOnLoad(messages.gameObject);
        messages.messangerAppSpecific = Headless.Create<Messenger>("MessengerApp", messages.transform);
        messages.messangerAppSpecific.messageUrl = DataUrl("MessageApp.json");
        messages.messangerAll = Headless.Create<Messenger>("MessengerAll", messages.transform);
        messages.messangerAll.messageUrl = DataUrl("MessageAll.json");

        CustomData customData = Headless.Create<CustomData>("CustomData");
        UnityEngine.Object.DontDestroyOnLoad(customData.gameObject);
        customData.customDataUrl = DataUrl("CustomData.json");
        Headless.RegisterScene(SocialScene, () => { }); // the chat's own screens are not among these scripts

        StatsManager stats = Lantelin.Stats;
        Transform achievements = Lantelin.Achievements.transform;
        Lantelin.Achievements.Achievements = new AbstractAchievement[] {
            Achievement("Warrior", achievements, stats.battlesWon, 10, 50, 100),
            Achievement("Collector", achievements, stats.cardsDrawn, 10, 100, 500),
            Achievement("Spender", achievements, stats.gemsSpent, 100, 1000, 10000),
            Achievement("Alchemist", achievements, stats.cardsMerged, 5, 50, 200),
        };

        DailyRewardPath path = Lantelin.SignUp.DailyRewardPath;
        path.rewardPathLength = 7;
        path.cyclic = true;

        BuildSplash();
    }

    /// <summary>
    /// Tiers at the given limits of the stat's overall value, each paying 10 gems more.
    /// </summary>
    private static Achievement_Int Achievement(string name, Transform parent, Stat_Int stat, params int[] limits)
    {
        Achievement_Int achievement = Headless.Create<Achievement_Int>(name, parent);
        achievement.sourceStat = stat;
        achievement.tiers = new Tier_Int[limits.Length];
        for (int i = 0; i < limits.Length; i++)
        {
            achievement.tiers[i] = new Tier_Int {
                name = name, description = name + " {LIMIT}", limit = limits[i],
                rewardCurrency = Lantelin.Currency.Gems, rewardAmount = 10 * (i + 1)
            };
        }
        return achievement;
    }

    /// <summary>
    /// The splash images of Data/Splash (Data/Misc.json) shown over the login; the login screen
    /// shows when they are done.
    /// </summary>
    private static void BuildSplash()
    {
        SplashLoader splash = Headless.Create<SplashLoader>("Splash");
        UnityEngine.Object.DontDestroyOnLoad(splash.gameObject);
        SplashDisplayer displayer = splash.GetComponent<SplashDisplayer>();
        displayer.meshRenderer = Headless.Create<MeshRenderer>("Screen", splash.transform);
        displayer.doneTarget = splash.gameObject;
        displayer.doneTargetMethod = "SplashDone";
        splash.GetComponent<ScreenFader>().fadeCurve = new AnimationCurve(new Keyframe(0f, 1f), new Keyframe(0.25f, 0f), new Keyframe(0.75f, 0f), new Keyframe(1f, 1f));
    }

    private static BazaarScreen BuildBazaar(Transform root)
    {
        BazaarScreen bazaar = Headless.Create<BazaarScreen>("BazaarScreen", root);
        bazaar.deals = Headless.Create<CenterHorizontalLayout>("Deals", bazaar.panel.transform);
        bazaar.panel.SetActive(false);
        bazaar.bazaarDeals = new[] {
            DealWeight(Deal(1, "VideoGold", CurrencyItem(CURRENCY.GOLD, 1000), VideoPrice()), 2f),
            DealWeight(Deal(2, "VideoFood", CurrencyItem(CURRENCY.FOOD, 20), VideoPrice()), 1f),
            DealWeight(Deal(3, "GemsGold", CurrencyItem(CURRENCY.GOLD, 5000), CurrencyPrice(CURRENCY.GEMS, 50, true)), 2f),
            DealWeight(Deal(4, "GoldFood", CurrencyItem(CURRENCY.FOOD, 50), CurrencyPrice(CURRENCY.GOLD, 2000, false)), 2f),
            DealWeight(Deal(5, "GemsCard", typeof(BazaarItem_Card), CurrencyPrice(CURRENCY.GEMS, 100, true)), 1f),
            DealWeight(Deal(6, "GoldToken", typeof(BazaarItem_Token), CurrencyPrice(CURRENCY.GOLD, 3000, false)), 1f),
            DealWeight(Deal(7, "GemsFreeSpins", CurrencyItem(CURRENCY.FREE_SPINS, 3), CurrencyPrice(CURRENCY.GEMS, 30, true)), 1f),
        };
        bazaar.bazaarDeals[4].item.GetComponent<BazaarItem_Card>().rarity = CARD_RARITY.RARE;

        SpecialBazaarDealer_CurrencyBand dealer = Headless.Create<SpecialBazaarDealer_CurrencyBand>("SpecialDealer", bazaar.transform);
        dealer.deal = Deal(8, "BandGemsEpic", typeof(BazaarItem_Card), CurrencyPrice(CURRENCY.GEMS, 100, true));
        dealer.deal.GetComponent<BazaarItem_Card>().rarity = CARD_RARITY.EPIC;
        bazaar.specialDealers = new AbstractSpecialBazaarDealer[] { dealer };
        return bazaar;
    }

    private static BazaarDealItem DealWeight(BazaarDeal deal, float weight)
    {
        return new BazaarDealItem { item = deal, weight = weight };
    }

    /// <summary>
    /// A deal template: the deal, what it grants and what it costs on one object.
    /// </summary>
    private static BazaarDeal Deal(int id, string name, Action<BazaarDeal> item, Action<BazaarDeal> price)
    {
        BazaarDeal deal = Headless.Prefab<BazaarDeal>("Deal_" + name);
        deal.DealID = id;
        deal.dealName = name;
        item(deal);
        price(deal);
        return deal;
    }

    private static BazaarDeal Deal(int id, string name, Type item, Action<BazaarDeal> price)
    {
        return Deal(id, name, d => Add(d, item), price);
    }

    private static Action<BazaarDeal> CurrencyItem(CURRENCY type, int amount)
    {
        return d => {
            BazaarItem_Currency item = (BazaarItem_Currency)Add(d, typeof(BazaarItem_Currency));
            item.currencyType = type;
            item.currencyAmount = amount;
        };
    }

    private static Action<BazaarDeal> CurrencyPrice(CURRENCY type, int amount, bool confirm)
    {
        return d => {
            BazaarPrice_Currency price = (BazaarPrice_Currency)Add(d, typeof(BazaarPrice_Currency));
            price.currencyType = type;
            price.currencyAmount = amount;
            price.confirmationNeeded = confirm;
        };
    }

    private static Action<BazaarDeal> VideoPrice()
    {
        return d => Add(d, typeof(BazaarPrice_Video));
    }

    /// <summary>
    /// Adds a component beside another and gives it the scene data Headless.Create gives: a child
    /// object for each engine-typed public field still null.
    /// </summary>
    private static Component Add(Component host, Type type)
    {
        Component c = host.gameObject.AddComponent(type);
        foreach (FieldInfo f in type.GetFields())
        {
            Type t = f.FieldType;
            if (f.GetValue(c) != null || (t != typeof(GameObject) && !(typeof(Component).IsAssignableFrom(t) && t.Namespace.StartsWith("UnityEngine"))))
            {
                continue;
            }
            GameObject child = new GameObject(f.Name);
            child.transform.SetParent(host.transform, false);
            f.SetValue(c, t == typeof(GameObject) ? child : (object)child.AddComponent(t));
        }
        return c;
    }

    private static void BuildCasino(Transform root)
    {
        CasinoScreen casino = Headless.Create<CasinoScreen>("CasinoScreen", root);
        casino.spin = Headless.Create<Spin>("Spin", casino.transform);
        casino.spin.spinWheel = Headless.Create<CenterHorizontalLayout>("SpinWheel", casino.spin.transform);
        casino.spin.enabled = false;
        Headless.Create<SpinButton>("SpinButton", casino.panel.transform);
        casino.panel.SetActive(false);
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

    private static SpinRewardWeight SpinWeight(AbstractSpinReward reward, float weight)
    {
        return new SpinRewardWeight { item = reward, weight = weight };
    }

    private static AbstractSpinReward SpinCurrency(CURRENCY type, int min, int max)
    {
        SpinReward_Currency reward = Headless.Prefab<SpinReward_Currency>("Spin_" + type);
        reward.currency = type;
        reward.minValue = min;
        reward.maxValue = max;
        return reward;
    }

    private static AbstractSpinReward SpinCard(CARD_RARITY rarity)
    {
        SpinReward_RandomCard reward = Headless.Prefab<SpinReward_RandomCard>("Spin_Card");
        reward.rarity = rarity;
        return reward;
    }

    /// <summary>
    /// A week of sign-in rewards, Day1 to Day7.
    /// </summary>
    private static void BuildSignIn(Transform root)
    {
        SignInScreen signIn = Headless.Create<SignInScreen>("SignInScreen", root);
        signIn.rewards = new SignInReward[7];
        for (int i = 0; i < 7; i++)
        {
            signIn.rewards[i] = Headless.Create<SignInReward>("Day" + (i + 1), signIn.panel.transform);
        }
        SignInCurrency(signIn.rewards[0], CURRENCY.GOLD, 1000);
        SignInCurrency(signIn.rewards[1], CURRENCY.GEMS, 20);
        SignInCurrency(signIn.rewards[2], CURRENCY.DUST, 500);
        Add(signIn.rewards[3], typeof(SignInReward_Token));
        SignInCurrency(signIn.rewards[4], CURRENCY.TICKETS, 2);
        SignInCurrency(signIn.rewards[5], CURRENCY.GOLD, 5000);
        Add(signIn.rewards[6], typeof(SignInReward_Card));
        signIn.panel.SetActive(false);
    }

    private static void SignInCurrency(SignInReward day, CURRENCY type, int amount)
    {
        SignInReward_Currency reward = (SignInReward_Currency)Add(day, typeof(SignInReward_Currency));
        reward.type = type;
        reward.amount = amount;
    }

    /// <summary>
    /// The menu buttons of these screens, each with its badge (Exclamation and trigger); casino
    /// and bazaar are closed to cheaters.
    /// </summary>
    private static void BuildBadges(Transform root, MainScreen mainScreen)
    {
        AchievementScreen achievementScreen = Headless.Create<AchievementScreen>("AchievementScreen", root);
        DailyQuestsScreen dailyQuests = Headless.Create<DailyQuestsScreen>("DailyQuestsScreen", root);
        StatsManager stats = Lantelin.Stats;
        dailyQuests.quests = new[] {
            new DailyQuest { stat = stats.battlesWon, goal = 3 },
            new DailyQuest { stat = stats.cardsDrawn, goal = 5 },
            new DailyQuest { stat = stats.gemsSpent, goal = 50 },
        };

        Badge<ExclamationTrigger_LoginReward>(root, "LoginRewardMenu", true);
        Badge<ExclamationTrigger_SignIn>(root, "SignInMenu", true);
        Badge<ExclamationTrigger_Casino>(root, "CasinoMenu", false);
        Headless.Create<MenuButton>("BazaarMenu", root).allowCheaters = false;
        ExclamationTrigger_Achievements achievements = Badge<ExclamationTrigger_Achievements>(root, "AchievementsMenu", true);
        achievements.achievementScreen = achievementScreen;
        achievements.mainScreen = mainScreen;
        ExclamationTrigger_DailyQuest quests = Badge<ExclamationTrigger_DailyQuest>(root, "DailyQuestsMenu", true);
        quests.dailyQuests = dailyQuests;
        quests.mainScreen = mainScreen;
        ExclamationTrigger_DeckNotFull deck = Badge<ExclamationTrigger_DeckNotFull>(root, "DeckMenu", true);
        deck.cardUnlockLevel = new[] { 1, 1, 1, 1, 5, 10, 15, 20 };
        deck.mainScreen = mainScreen;
        ExclamationTrigger_Multiplayer multiplayer = Badge<ExclamationTrigger_Multiplayer>(root, "MultiplayerMenu", true);
        multiplayer.arenaTrigger = Badge<ExclamationTrigger_ArenaReward>(multiplayer.transform, "ArenaMenu", true);
        multiplayer.raidsTrigger = Badge<ExclamationTrigger_RubiesToClaim>(multiplayer.transform, "RaidsMenu", true);
    }

    private static T Badge<T>(Transform parent, string name, bool allowCheaters) where T : AbstractExclamationTrigger
    {
        MenuButton button = Headless.Create<MenuButton>(name, parent);
        button.allowCheaters = allowCheaters;
        Add(button, typeof(Exclamation));
        return (T)Add(button, typeof(T));
    }

    private static void BuildCodeRedeemer(Transform root)
    {
        CodeRedeemerPanel panel = Headless.Create<CodeRedeemerPanel>("CodeRedeemerPanel", root);
        panel.redeeemResultGO.SetActive(false);
    }

    private static void BuildOffers(MMGui gui, Transform root)
    {
        OffersManager offers = Headless.Create<OffersManager>("OffersManager", root);
        offers.offerSelection = Headless.Create<OfferSelection>("OfferSelection", offers.transform);
        offers.offerSelection.offerToSelectPrefab = Headless.Prefab<OfferToSelect>("OfferToSelect");
        offers.offerSelection.panel.SetActive(false);

        offers.offerSale90 = Headless.Create<OfferSale90>("OfferSale90", offers.transform);
        Headless.Create<OfferSale90BuyButton>("OfferSale90BuyButton", offers.offerSale90.panel.transform).inAppID = "gems_sale90";
        offers.offerSale90.panel.SetActive(false);

        offers.offerCard2ndMyth = Headless.Create<OfferCard2ndMyth>("OfferCard2ndMyth", offers.transform);
        OfferCard2ndMythBuyButton buy = Headless.Create<OfferCard2ndMythBuyButton>("OfferCard2ndMythBuyButton", offers.offerCard2ndMyth.panel.transform);
        buy.tier1_price = "$4.99";
        buy.tier1_inAppID = "myth2nd_tier1";
        buy.tier2_price = "$9.99";
        buy.tier2_inAppID = "myth2nd_tier2";
        buy.tier3_price = "$19.99";
        buy.tier3_inAppID = "myth2nd_tier3";
        offers.offerCard2ndMyth.buyButton = buy;
        offers.offerCard2ndMyth.panel.SetActive(false);

        gui.offersManager = offers;
        gui.mmOfferButton = Headless.Create<MMOfferButton>("MMOfferButton", root);
        Headless.Create<OfferTrigger_Sale90>("OfferTrigger_Sale90", root).minPlayerLevel = 1;
        Headless.Create<OfferTrigger_Card2ndMyth>("OfferTrigger_Card2ndMyth", root);
    }

    /// <summary>
    /// file:// address of a data file that ships with the game (Data/).
    /// </summary>
    private static string DataUrl(string file)
    {
        return "file://" + Path.Combine(Application.dataPath, "Data", file);
    }
}
