using System.Collections.Generic;
using System.Reflection;
using BrivaVia;
using Google2u;
using I2.Loc;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The start's part for the player's state and the main menu: PlayFabMaster with its loader and
/// saver, ImmortalUI with its panels, the player's cards and tokens, the factories with their
/// prefabs and configs, the other objects kept across scenes, and the main menu scene's objects.
/// </summary>
public static partial class GameStart
{
    /// <summary>
    /// Built once, with the first Main scene; each object keeps itself across scenes.
    /// PlayFabMaster starts the login on its first frame.
    /// </summary>
    static void BuildPlayerState()
    {
        PlayFabMaster master = Headless.Create<PlayFabMaster>("PlayFabMaster");
        master.dataLoader = Headless.Create<PlayFabDataLoader>("PlayFabDataLoader", master.transform);
        master.dataSaver = Headless.Create<PlayFabDataSaver>("PlayFabDataSaver", master.transform);

        BuildImmortalUI();

        Headless.Create<PlayerCards>("PlayerCards").dataSaver = master.dataSaver;
        Headless.Create<PlayerTokens>("PlayerTokens").dataSaver = master.dataSaver;
        BuildCardFactory();
        BuildTokenFactory();

        AudioMaster audio = Headless.Create<AudioMaster>("AudioMaster");
        foreach (FieldInfo field in typeof(AudioMaster).GetFields())
        {
            if (field.FieldType == typeof(AudioClip))
            {
                field.SetValue(audio, new AudioClip { name = field.Name });
            }
        }

        Headless.Create<VIPManager>("VIPManager");
        Headless.Create<WorldLoggerDWL>("WorldLoggerDWL");
        Headless.Create<PlayerData>("PlayerData");
    }

    static void BuildImmortalUI()
    {
        ImmortalUI ui = Headless.Create<ImmortalUI>("ImmortalUI");
        Transform root = ui.transform;
        PanelHolding(ui.loginMessagePanel, ui.loginMessageTitle, ui.loginMessageBody);
        ui.loginScreen = Headless.Create<LoginScreen>("LoginScreen", root);
        PanelHolding(ui.loginScreen.panel, Label(ScriptLocalization.Login.LogoText1));

        ui.connectionPanel = Headless.Create<ConnectingPanel>("ConnectionPanel", root);
        ui.connectionPanel.progress = ui.connectionPanel.progressGO.AddComponent<EnergyBar>();
        PanelHolding(ui.connectionPanel.panel, ui.connectionPanel.progressGO.transform);
        ui.connectionSoftPanel = Headless.Create<ConnectingPanel>("ConnectionSoftPanel", root);
        ui.connectionSoftPanel.progress = ui.connectionSoftPanel.progressGO.AddComponent<EnergyBar>();
        PanelHolding(ui.connectionSoftPanel.panel, ui.connectionSoftPanel.progressGO.transform);

        ui.connectionError = Headless.Create<ConnectionError>("ConnectionError", root);
        PanelHolding(ui.connectionError.panel, Label(ScriptLocalization.ImmortalUI.ConnectionError));
        ui.newDayPanel = Headless.Create<NewDayPanel>("NewDayPanel", root);
        PanelHolding(ui.newDayPanel.panel, Label(ScriptLocalization.ImmortalUI.NewDay));
        ui.newLevelPanel = Headless.Create<NewLevelPanel>("NewLevelPanel", root);
        PanelHolding(ui.newLevelPanel.panel, Label(ScriptLocalization.ImmortalUI.NewLevelReached));

        ConfirmationScreen confirmation = ui.confirmationScreen = Headless.Create<ConfirmationScreen>("ConfirmationScreen", root);
        PanelHolding(confirmation.panel, confirmation.questionText);
        StuffShopScreen stuffShop = ui.stuffShopScreen = Headless.Create<StuffShopScreen>("StuffShopScreen", root);
        PanelHolding(stuffShop.panel, stuffShop.titleText, stuffShop.descriptionText);
        PlayerView playerView = ui.playerView = Headless.Create<PlayerView>("PlayerView", root);
        PanelHolding(playerView.panel, playerView.nameText, playerView.levelText, playerView.cardsText);

        CardSelectionScreen cardSelection = ui.cardSelectionScreen = Headless.Create<CardSelectionScreen>("CardSelectionScreen", root);
        CardRarityView rarityView = cardSelection.rarityView = Headless.Create<CardRarityView>("CardRarityView", root);
        rarityView.cardSelectorPrefab = Headless.Prefab<CardSelector>("CardSelector");
        PanelHolding(rarityView.panel, rarityView.cardHolder, rarityView.content, rarityView.background,
            Label(ScriptLocalization.ImmortalUI_CardSelection.NoCardsHere, rarityView.noCardsText));
        PanelHolding(cardSelection.panel, rarityView.transform);

        TokenSelectionScreen tokenSelection = ui.tokenSelectionScreen = Headless.Create<TokenSelectionScreen>("TokenSelectionScreen", root);
        PanelHolding(tokenSelection.panel, tokenSelection.titleText, tokenSelection.tokenHolder,
            Label(ScriptLocalization.ImmortalUI_TokenSelection.NoTokensHere, tokenSelection.noTokensText));
        TokenDescriptionScreen tokenDescription = ui.tokenDescriptionScreen = Headless.Create<TokenDescriptionScreen>("TokenDescriptionScreen", root);
        PanelHolding(tokenDescription.panel, tokenDescription.nameText, tokenDescription.lvlText, tokenDescription.effectText);

        BuildCardScreens(ui);
    }

    /// <summary>
    /// One CardConfig per card type and one AbilityConfig per ability sprite name of the card
    /// table, each with a blank sprite.
    /// </summary>
    static void BuildCardFactory()
    {
        CardFactory factory = Headless.Create<CardFactory>("CardFactory");
        List<CardConfig> cardConfigs = new List<CardConfig>();
        List<AbilityConfig> abilityConfigs = new List<AbilityConfig>();
        HashSet<string> seen = new HashSet<string>();
        foreach (CardsRow row in Cards.Instance.Rows)
        {
            if (seen.Add("card " + row._Type))
            {
                CardConfig config = Headless.Create<CardConfig>(row._Type, factory.transform);
                config.type = row._Type;
                config.portraitSprite = new Sprite { name = row._Type };
                cardConfigs.Add(config);
            }
            if (!string.IsNullOrEmpty(row._Ability_Sprite) && seen.Add("ability " + row._Ability_Sprite))
            {
                AbilityConfig config = Headless.Create<AbilityConfig>(row._Ability_Sprite, factory.transform);
                config.type = row._Ability_Sprite;
                config.abilitySprite = new Sprite { name = row._Ability_Sprite };
                abilityConfigs.Add(config);
            }
        }
        factory.cardConfigs = cardConfigs.ToArray();
        factory.abilityConfigs = abilityConfigs.ToArray();
        BuildCardPrefabs(factory);
    }

    /// <summary>
    /// One TokenConfig per token type, its icons after the stats the type's tokens change, and
    /// the token prefab.
    /// </summary>
    static void BuildTokenFactory()
    {
        TokenFactory factory = Headless.Create<TokenFactory>("TokenFactory");
        List<TokenConfig> configs = new List<TokenConfig>();
        HashSet<string> seen = new HashSet<string>();
        foreach (TokensRow row in Tokens.Instance.Rows)
        {
            if (!seen.Add(row._Type))
            {
                continue;
            }
            TokenConfig config = Headless.Create<TokenConfig>(row._Type, factory.transform);
            config.type = row._Type;
            config.showSwordIcon = row._DmgAdd > 0;
            config.showDoubleSwordIcon = row._DmgMult > 1f;
            config.showHeartIcon = row._HPAdd > 0;
            config.showDoubleHeartIcon = row._HPMult > 1f;
            config.showFlagIcon = row._InitiativeAdd > 0;
            config.showDoubleFlagIcon = row._InitiativeMult > 1f;
            config.showArmorIcon = row._ArmorAdd > 0;
            config.showThornsIcon = row._ThornsAdd > 0;
            configs.Add(config);
        }
        factory.tokenConfigs = configs.ToArray();

        TokenUI token = Headless.Prefab<TokenUI>("Token");
        factory.tokenPrefab = token.gameObject.AddComponent<TokenPreview>();
    }

    /// <summary>
    /// The main menu scene: its manager, and under its Gui (shown once the player's state is
    /// loaded) the main screen with the player's name, level and currencies, the world log line,
    /// the news, and the VIP, next-update and rate-me panels.
    /// </summary>
    static void BuildMainMenu()
    {
        MMManager manager = Headless.Create<MMManager>("MMManager");
        MMGui gui = manager.Gui = Headless.Create<MMGui>("MMGui", manager.transform);
        Transform menu = gui.transform;

        MainScreen mainScreen = Headless.Create<MainScreen>("MainScreen", menu);
        mainScreen.gemsSaleBannerGO.SetActive(false);
        Label(ScriptLocalization.Get("MM/LinkFacebook"), mainScreen.linkFacebookGO).gameObject.SetActive(false);
        Transform screen = mainScreen.transform;
        Headless.Create<Text>("PlayerName", screen).gameObject.AddComponent<PlayerNameLabel>();
        Headless.Create<Text>("PlayerLevel", screen).gameObject.AddComponent<PlayerLevelLabel>();
        CurrencyText("Gold", screen).gold = true;
        CurrencyText("Gems", screen).gems = true;
        Headless.Create<Text>("Food", screen).gameObject.AddComponent<FoodLabel>();
        CurrencyText("Tickets", screen).tickets = true;
        CurrencyText("Dust", screen).dust = true;
        CurrencyText("Rubies", screen).rubies = true;
        WorldLoggerDisplayer worldLog = Headless.Create<WorldLoggerDisplayer>("WorldLoggerDisplayer", screen);
        worldLog.oneLineLog.transform.SetParent(worldLog.oneLineGO.transform, false);
        worldLog.allLinesLog.transform.SetParent(worldLog.allLinesGO.transform, false);

        NewsPanel news = Headless.Create<NewsPanel>("NewsPanel", menu);
        PanelHolding(news.newsPanel, news.subjectText, news.bodyText, news.timestampText);

        VIPScreen vip = Headless.Create<VIPScreen>("VIPScreen", menu);
        vip.vipProgressBar = Headless.Create<EnergyBar>("VIPProgressBar", vip.panel.transform);
        PanelHolding(vip.panel, vip.currentVIPText, vip.maxGO.transform, vip.vipDescTitle, vip.ownedVIP.transform, vip.vipDescPoints,
            vip.previousVIPLevelDescriptionButton, vip.nextVIPLevelDescriptionButton);
        vip.previousVIPLevelDescriptionButton.onClick.AddListener(vip.ShowPreviousVIPLevelDesc);
        vip.nextVIPLevelDescriptionButton.onClick.AddListener(vip.ShowNextVIPLevelDesc);

        NextUpdatePanel nextUpdate = Headless.Create<NextUpdatePanel>("NextUpdatePanel", menu);
        nextUpdate.progressBar = Headless.Create<EnergyBar>("ProgressBar", nextUpdate.panel.transform);
        PanelHolding(nextUpdate.panel, nextUpdate.descriptionText);

        RateMePanel rateMe = gui.rateMePanel = Headless.Create<RateMePanel>("RateMePanel", menu);
        Button rateMeButton = Click(new GameObject("RateMeButton"), rateMe.RateMeTapped);
        rateMeButton.onClick.AddListener(rateMe.Hide); // the scene's click also closes the panel
        PanelHolding(rateMe.panel, rateMe.gemsRewardText, rateMeButton);

        BuildExtras(gui, mainScreen);
        BuildCardAndTokenScreens(gui, screen);
        BuildMenuClicks(manager);
        gui.gameObject.SetActive(false);
    }

    static CurrencyLabel CurrencyText(string name, Transform parent)
    {
        CurrencyLabel label = Headless.Create<CurrencyLabel>(name, parent);
        label.gems = false;
        return label;
    }

    /// <summary>
    /// Puts the parts under the panel, so that they show only while it does, and hides it.
    /// </summary>
    static void PanelHolding(GameObject panel, params Component[] parts)
    {
        foreach (Component part in parts)
        {
            part.transform.SetParent(panel.transform, false);
        }
        panel.SetActive(false);
    }

    /// <summary>
    /// Puts every other child of the screen's object (but its background changer) under its panel,
    /// and hides the panel.
    /// </summary>
    static void PanelHoldingAll(Component screen, GameObject panel)
    {
        List<Component> parts = new List<Component>();
        foreach (Transform child in screen.transform)
        {
            if (child != panel.transform && child.GetComponent<BackgroundChanger>() == null)
            {
                parts.Add(child);
            }
        }
        PanelHolding(panel, parts.ToArray());
    }

    /// <summary>
    /// The Button on the object, as the scene holds it, its click (onClick) calling the method.
    /// </summary>
    static Button Click(GameObject on, UnityAction call)
    {
        Button button = on.AddComponent<Button>();
        button.onClick.AddListener(call);
        return button;
    }

    /// <summary>
    /// A component's own button: the Button on the component's object (in place of the child the
    /// scene helper made for its button field), its click calling the method.
    /// </summary>
    static Button OwnButton(Button filled, UnityAction call)
    {
        Object.Destroy(filled.gameObject);
        return Click(filled.transform.parent.gameObject, call);
    }

    /// <summary>
    /// A text (on the given object, or a new one) showing the given words.
    /// </summary>
    static Text Label(string words, GameObject on = null)
    {
        Text text = on == null ? new GameObject("Text").AddComponent<Text>() : on.AddComponent<Text>();
        text.text = words;
        return text;
    }
}
