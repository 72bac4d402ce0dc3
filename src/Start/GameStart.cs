/*
 * Builds the game's scenes in code. Boot ties five scene names to builders and loads the Main
 * scene. Building Main creates the hub only while no Lantelin exists yet, then builds the main
 * menu every time. The hub is a Lantelin object kept through DontDestroyOnLoad, carrying its
 * managers, stats, currencies, the account and the login with its detection checks. Stats are
 * built before currencies because gold, gems and dust are tied to spend counters and VIP points to
 * a gain counter.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using BrivaVia;

/// <summary>
/// The game's start: what the first scene and the build settings' scene list hold in the editor.
/// Boot registers a builder for each scene name and loads the first scene. The objects that live
/// across scenes (the Lantelin hub, the login) are built once, when the first scene is built the
/// first time.
/// </summary>
public static partial class GameStart
{
    /// <summary>
    /// Registered under BuildMain and loaded first by Boot.
    /// </summary>
    public const string MainScene = "Main";

    public static void Boot()
    {
        // All five builders are registered before the first scene is loaded.
        Headless.RegisterScene(MainScene, BuildMain);
        Headless.RegisterScene("Admin", BuildAdmin);
        Headless.RegisterScene(BattleScene, BuildBattle);
        Headless.RegisterScene(SinglePlayerScene, BuildSinglePlayer);
        Headless.RegisterScene(MultiPlayerScene, BuildMultiPlayer);
        SceneManager.LoadScene(MainScene);
    }

    private static void BuildMain()
    {
        // The hub survives scene loads, so a later build of Main finds it and skips this block;
        // without the check each return to Main would add a second hub and login.
        if (Object.FindObjectOfType<Lantelin>() == null)
        {
            BuildHub();
            // PlayFabMaster starts the login on its first frame.
            BuildPlayerState();
            BuildBattleKept();
        }
        // The main menu is rebuilt on every build of Main, unlike the hub.
        BuildMainMenu();
    }

    /// <summary>
    /// The Lantelin hub with every framework object its fields name, and the login with its checks.
    /// </summary>
    private static PlayFabLogin BuildHub()
    {
        Lantelin hub = Headless.Create<Lantelin>("Lantelin");
        // DontDestroyOnLoad is applied to the hub's root, so every object parented under it below
        // is kept across scenes as well.
        Object.DontDestroyOnLoad(hub.gameObject);
        Transform root = hub.transform;

        hub.utils = Headless.Create<LantelinUtils>("LantelinUtils", root);
        hub.saver = Headless.Create<SaverManager>("SaverManager", root);
        // The saver's Lantelin field is given a PlayerPrefs-based saver object.
        hub.saver.Lantelin = Headless.Create<SaverPlayerPrefs>("SaverPlayerPrefs", hub.saver.transform);
        hub.timer = Headless.Create<BrivaVia.Timer>("Timer", root);
        // Stats must exist before BuildCurrencies, which links currencies to stats fields.
        hub.stats = BuildStats(root);
        hub.currency = BuildCurrencies(root, hub.stats);
        hub.energy = Headless.Create<EnergyManager>("EnergyManager", root);
        hub.energy.Food = Headless.Create<Energy>("Energy", hub.energy.transform);
        hub.signUp = Headless.Create<SignUp>("SignUp", root);
        hub.signUp.DailyRewardPath = Headless.Create<DailyRewardPath>("DailyRewardPath", hub.signUp.transform);
        hub.nextTimeChecker = Headless.Create<NextTimeChecker>("NextTimeChecker", root);
        // Three checkers sit under NextTimeChecker: two of type NextGameDayChecker_Hours and the
        // GameDayClock of type NextGameDayPlayFabChecker_Hours.
        hub.nextTimeChecker.SignUp_RewardPath_Hours = Headless.Create<NextGameDayChecker_Hours>("SignUp_RewardPath_Hours", hub.nextTimeChecker.transform);
        hub.nextTimeChecker.Quests_Hours = Headless.Create<NextGameDayChecker_Hours>("Quests_Hours", hub.nextTimeChecker.transform);
        hub.nextTimeChecker.GameDayClock = Headless.Create<NextGameDayPlayFabChecker_Hours>("GameDayClock", hub.nextTimeChecker.transform);
        hub.casino = Headless.Create<Casino>("Casino", root);
        hub.casino.Jackpot = Headless.Create<JackpotSpin>("JackpotSpin", hub.casino.transform);
        hub.rateMe = Headless.Create<RateMe>("RateMe", root);
        hub.social = Headless.Create<SocialManager>("SocialManager", root);
        hub.social.Server.CodeRedeemer = Headless.Create<CodeRedeemer>("CodeRedeemer", hub.social.transform);
        hub.achievements = Headless.Create<AchievementManager>("AchievementManager", root);
        hub.limitedOffers = Headless.Create<TimeLimitedOfferManager>("TimeLimitedOfferManager", root);
        hub.serverTime = Headless.Create<PlayFabServerTime>("PlayFabServerTime", root);
        hub.transferAccount = Headless.Create<TransferPlayFabAccount>("TransferPlayFabAccount", root);
        hub.worldLogger = Headless.Create<WorldLogger>("WorldLogger", root);

        hub.account = Headless.Create<PlayFabAccount>("PlayFabAccount", root);
        hub.account.LinkerFacebook = Headless.Create<PlayFabLinkerFacebook>("PlayFabLinkerFacebook", hub.account.transform);
        // The login is a child of the account object, holds the version, multiple-login and
        // soft-ban detection objects, and is returned to the caller.
        PlayFabLogin login = Headless.Create<PlayFabLogin>("PlayFabLogin", hub.account.transform);
        login.versionDetection = Headless.Create<VersionDetection>("VersionDetection", login.transform);
        login.multipleLoginDetection = Headless.Create<MultipleLoginDetection>("MultipleLoginDetection", login.transform);
        login.softBanDetection = Headless.Create<SoftBanDetection>("SoftBanDetection", login.transform);
        hub.account.Login = login;
        return login;
    }

    /// <summary>
    /// One Stat_Int per StatsManager field, named as its PlayFab keys expect ("Stats_" + name).
    /// </summary>
    private static StatsManager BuildStats(Transform root)
    {
        StatsManager stats = Headless.Create<StatsManager>("StatsManager", root);
        Transform t = stats.transform;
        // Eighteen counters, each a Stat_Int object named in PascalCase after its field.
        stats.goldSpent = Headless.Create<Stat_Int>("GoldSpent", t);
        stats.gemsSpent = Headless.Create<Stat_Int>("GemsSpent", t);
        stats.dustSpent = Headless.Create<Stat_Int>("DustSpent", t);
        stats.daysPlayed = Headless.Create<Stat_Int>("DaysPlayed", t);
        stats.cardsMerged = Headless.Create<Stat_Int>("CardsMerged", t);
        stats.tokensMerged = Headless.Create<Stat_Int>("TokensMerged", t);
        stats.battlesWon = Headless.Create<Stat_Int>("BattlesWon", t);
        stats.cardsDrawn = Headless.Create<Stat_Int>("CardsDrawn", t);
        stats.vipGained = Headless.Create<Stat_Int>("VipGained", t);
        stats.cheatAttempts = Headless.Create<Stat_Int>("CheatAttempts", t);
        stats.purchasesNotValid = Headless.Create<Stat_Int>("PurchasesNotValid", t);
        stats.epicEvolved = Headless.Create<Stat_Int>("EpicEvolved", t);
        stats.legendaryEvolved = Headless.Create<Stat_Int>("LegendaryEvolved", t);
        stats.mythicalEvolved = Headless.Create<Stat_Int>("MythicalEvolved", t);
        stats.gangsDefeated = Headless.Create<Stat_Int>("GangsDefeated", t);
        // Only gangsDefeated is flagged with saveOverallAsStatisticsPF.
        stats.gangsDefeated.saveOverallAsStatisticsPF = true;
        stats.raidsShieldsBought = Headless.Create<Stat_Int>("RaidsShieldsBought", t);
        stats.rubiesStolen = Headless.Create<Stat_Int>("RubiesStolen", t);
        stats.rubiesRobbedOf = Headless.Create<Stat_Int>("RubiesRobbedOf", t);
        return stats;
    }

    /// <summary>
    /// The ten currencies with the codes of the title's configuration (Data/TitleConfig.json).
    /// Gems and VIP points are also kept as statistics for their leaderboards.
    /// </summary>
    private static CurrencyManager BuildCurrencies(Transform root, StatsManager stats)
    {
        CurrencyManager cm = Headless.Create<CurrencyManager>("CurrencyManager", root);
        // Ten currencies, each with an object name and a two-letter code stored as
        // virtualCurrencyName.
        cm.Gold = CreateCurrency(cm, "Gold", "GO");
        cm.Gems = CreateCurrency(cm, "Gems", "GE");
        cm.VIP = CreateCurrency(cm, "VIP", "VP");
        cm.Rubies = CreateCurrency(cm, "Rubies", "RU");
        cm.Food = CreateCurrency(cm, "Food", "FO");
        cm.FreeSpins = CreateCurrency(cm, "FreeSpins", "FS");
        cm.Tickets = CreateCurrency(cm, "Tickets", "TI");
        cm.TicketShreds = CreateCurrency(cm, "TicketShreds", "TS");
        cm.Dust = CreateCurrency(cm, "Dust", "DU");
        cm.RubyMine = CreateCurrency(cm, "RubyMine", "RM");
        // Gold, gems and dust are paired with their spent counters as stat_Dec and VIP points with
        // vipGained as stat_Inc; the other six currencies get neither.
        cm.Gold.stat_Dec = stats.goldSpent;
        cm.Gems.stat_Dec = stats.gemsSpent;
        cm.Dust.stat_Dec = stats.dustSpent;
        cm.VIP.stat_Inc = stats.vipGained;
        // Only gems and VIP are flagged saveAsStatistics.
        cm.Gems.saveAsStatistics = true;
        cm.VIP.saveAsStatistics = true;
        return cm;
    }

    private static Currency CreateCurrency(CurrencyManager cm, string name, string code)
    {
        Currency c = Headless.Create<Currency>(name, cm.transform);
        c.virtualCurrencyName = code;
        return c;
    }
}
