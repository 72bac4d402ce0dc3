using System;
using System.IO;
using BrivaVia;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The main menu's extras: badges and locks, achievements, daily quests, code redeem, rate-me,
/// news, world log, energy labels, the social button, and the shops (GameStart.Shops.cs); and,
/// with the first main menu, what they use across scenes: the chat connection, the messages, the
/// custom data, the achievements and the splash.
/// </summary>
public static partial class GameStart
{
    public const string SocialScene = "Social";

    /// <summary>
    /// The screens go under the main menu (gui), the menu buttons and labels on the main screen.
    /// </summary>
    static void BuildExtras(MMGui gui, MainScreen mainScreen)
    {
        if (Lantelin.Achievements.Achievements.Length == 0)
        {
            BuildKeptExtras();
        }
        Transform root = mainScreen.transform;

        BuildBadges(gui, mainScreen);
        CodeRedeemerPanel codes = Headless.Create<CodeRedeemerPanel>("CodeRedeemerPanel", gui.transform);
        PanelHolding(codes.redeeemResultGO, codes.redeeemResultText);
        PanelHolding(codes.panel, codes.redeeemResultGO.transform, codes.redeemButton, codes.codeInput);
        Headless.Create<EnergyLabel>("EnergyLabel", root);
        Headless.Create<EnergyTimeLabel>("EnergyTimeLabel", root);

        MMSocialButton social = Headless.Create<MMSocialButton>("MMSocialButton", root);
        PanelHolding(social.notConnectedGO, Label("not connected"));
        PanelHolding(social.connectingGO, Label("connecting"));
        social.images = new[] { Headless.Create<Image>("Icon", social.transform) };
        social.connectedColor = Color.white;
        social.notConnectedColor = Color.gray;

        BuildShops(gui, mainScreen);
    }

    /// <summary>
    /// Built with the first main menu; each object is kept across scenes. The achievements are
    /// login participants through AchievementManager.
    /// </summary>
    static void BuildKeptExtras()
    {
        Keep(Headless.Create<ChatClientPhotonManager>("ChatClientPhotonManager"));
        Headless.RegisterScene(SocialScene, () => { }); // the chat's own screens are not among these scripts

        Lantelin.Social.Server.CodeRedeemer.url = DataUrl("Codes.json");
        MessageReceiver messages = Keep(Headless.Create<MessageReceiver>("MessageReceiver"));
        messages.messangerAppSpecific = Headless.Create<Messenger>("MessengerApp", messages.transform);
        messages.messangerAppSpecific.messageUrl = DataUrl("MessageApp.json");
        messages.messangerAll = Headless.Create<Messenger>("MessengerAll", messages.transform);
        messages.messangerAll.messageUrl = DataUrl("MessageAll.json");
        // the game's own message screen is not among these scripts: a new message is printed
        messages.NewMessageDetected += () => Debug.Log("Message: " + messages.CurrentMessenger.Data.subject + "\n" + messages.CurrentMessenger.Data.body);
        Keep(Headless.Create<CustomData>("CustomData")).customDataUrl = DataUrl("CustomData.json");

        StatsManager stats = Lantelin.Stats;
        Lantelin.Achievements.Achievements = new AbstractAchievement[] {
            Achievement(stats.battlesWon, 10, 50, 100),
            Achievement(stats.cardsDrawn, 10, 100, 500),
            Achievement(stats.gemsSpent, 100, 1000, 10000),
            Achievement(stats.cardsMerged, 5, 50, 200),
        };

        // a week of sign-in rewards, then the week starts over
        Lantelin.SignUp.DailyRewardPath.rewardPathLength = 7;
        Lantelin.SignUp.DailyRewardPath.cyclic = true;

        // the splash images of Data/Splash (Data/Misc.json) over the login, each fading in from black;
        // the splash goes once they have shown
        SplashLoader splash = Headless.Create<SplashLoader>("Splash");
        splash.GetComponent<SplashDisplayer>().meshRenderer = Headless.Create<MeshRenderer>("Screen", splash.transform);
        splash.GetComponent<SplashDisplayer>().doneTargetMethod = "SplashDone";
        splash.gameObject.AddComponent<SplashEnd>();
        splash.GetComponent<ScreenFader>().fadeCurve = new AnimationCurve(new Keyframe(0f, 1f), new Keyframe(0.25f, 0f));
    }

    static T Keep<T>(T component) where T : Component
    {
        UnityEngine.Object.DontDestroyOnLoad(component.gameObject);
        return component;
    }

    /// <summary>
    /// "<stat>Achievement", with tiers at the given limits of the stat's overall value paying 10,
    /// 20, 30 ... gems, named and described by the stat's Achievements terms.
    /// </summary>
    static Achievement_Int Achievement(Stat_Int stat, params int[] limits)
    {
        string name = stat.gameObject.name;
        Achievement_Int achievement = Headless.Create<Achievement_Int>(name + "Achievement", Lantelin.Achievements.transform);
        achievement.sourceStat = stat;
        achievement.tiers = new Tier_Int[limits.Length];
        for (int i = 0; i < limits.Length; i++)
        {
            achievement.tiers[i] = new Tier_Int {
                name = "Achievements/" + name + "_Name_" + (i + 1), description = "Achievements/" + name + "_Desc",
                limit = limits[i], rewardCurrency = Lantelin.Currency.Gems, rewardAmount = 10 * (i + 1)
            };
        }
        return achievement;
    }

    /// <summary>
    /// The menu buttons with their badges (an Exclamation with its trigger, its model a "!"); the
    /// casino and the bazaar are closed to cheaters.
    /// </summary>
    static void BuildBadges(MMGui gui, MainScreen mainScreen)
    {
        Transform root = mainScreen.transform;
        StatsManager stats = Lantelin.Stats;
        DailyQuestsScreen dailyQuests = Headless.Create<DailyQuestsScreen>("DailyQuestsScreen", mainScreen.transform.parent);
        dailyQuests.quests = new[] {
            new DailyQuest { stat = stats.battlesWon, goal = 3 },
            new DailyQuest { stat = stats.cardsDrawn, goal = 5 },
            new DailyQuest { stat = stats.gemsSpent, goal = 50 },
        };

        Badge<ExclamationTrigger_LoginReward>(root, "LoginRewardMenu", true);
        Badge<ExclamationTrigger_SignIn>(root, "SignInMenu", true);
        gui.casinoMenu = Badge<ExclamationTrigger_Casino>(root, "CasinoMenu", false).GetComponent<MenuButton>();
        gui.bazaarMenu = Headless.Create<MenuButton>("BazaarMenu", root);
        gui.bazaarMenu.allowCheaters = false;
        gui.backpackMenu = Headless.Create<MenuButton>("BackpackMenu", root);
        ExclamationTrigger_Achievements achievements = Badge<ExclamationTrigger_Achievements>(root, "AchievementsMenu", true);
        gui.achievementsMenu = achievements.GetComponent<MenuButton>();
        achievements.achievementScreen = Headless.Create<AchievementScreen>("AchievementScreen", mainScreen.transform.parent);
        achievements.mainScreen = mainScreen;
        ExclamationTrigger_DailyQuest quests = Badge<ExclamationTrigger_DailyQuest>(root, "DailyQuestsMenu", true);
        quests.dailyQuests = dailyQuests;
        quests.mainScreen = mainScreen;
        ExclamationTrigger_DeckNotFull deck = Badge<ExclamationTrigger_DeckNotFull>(root, "DeckMenu", true);
        deck.cardUnlockLevel = BuildSlotUnlockLevels;
        deck.mainScreen = mainScreen;
        ExclamationTrigger_Multiplayer multiplayer = Badge<ExclamationTrigger_Multiplayer>(root, "MultiplayerMenu", true);
        multiplayer.arenaTrigger = Badge<ExclamationTrigger_ArenaReward>(multiplayer.transform, "ArenaMenu", true);
        multiplayer.raidsTrigger = Badge<ExclamationTrigger_RubiesToClaim>(multiplayer.transform, "RaidsMenu", true);
        gui.arenaMenu = multiplayer.arenaTrigger.GetComponent<MenuButton>();
        gui.raidsMenu = multiplayer.raidsTrigger.GetComponent<MenuButton>();
    }

    /// <summary>
    /// A tap on a main screen's menu button opens its screen, on the raids menu the multiplayer
    /// scene (the achievements, daily quests, arena and login reward menus have no screen among
    /// these scripts).
    /// </summary>
    static void BuildMenuClicks(MMManager manager)
    {
        MMGui gui = manager.Gui;
        Transform root = gui.transform.Find("MainScreen");
        MenuClick(gui.casinoMenu, gui.GetComponentInChildren<CasinoScreen>(true).Show);
        MenuClick(gui.bazaarMenu, gui.bazaarScreen.Show);
        MenuClick(gui.backpackMenu, gui.GetComponentInChildren<BackpackScreen>(true).Show);
        MenuClick(gui.raidsMenu, () => manager.LoadScene(MultiPlayerScene));
        MenuClick(root.Find("SignInMenu").GetComponent<MenuButton>(), gui.GetComponentInChildren<SignInScreen>(true).Show);
        MenuClick(root.Find("DeckMenu").GetComponent<MenuButton>(), gui.cardBuildScreen.Show);
    }

    static void MenuClick(MenuButton menu, UnityAction call)
    {
        menu.button = OwnButton(menu.button, call);
    }

    static T Badge<T>(Transform parent, string name, bool allowCheaters) where T : AbstractExclamationTrigger
    {
        MenuButton button = Headless.Create<MenuButton>(name, parent);
        button.allowCheaters = allowCheaters;
        Label("!", Headless.Add<Exclamation>(button.gameObject).model);
        return Headless.Add<T>(button.gameObject);
    }

    /// <summary>
    /// file:// address of a data file that ships with the game (Data/).
    /// </summary>
    static string DataUrl(string file)
    {
        return "file://" + Path.Combine(Application.dataPath, "Data", file);
    }
}
