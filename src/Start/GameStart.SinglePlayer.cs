/*
 * Builds the single-player scene's objects. A GUI object holds a main screen, a map screen with
 * eight quest buttons and a fourteen-reward star chest, a campaign quest screen of eight quests
 * with fifteen level buttons each, and a bounty-hunter screen. Each screen and quest gets its own
 * BackgroundChanger, and every changer points at the one shared background Image under a different
 * sprite name. Each level's enemy deck is derived from the row count of the card table read
 * through Cards.Instance. The main screen, the map screen and every quest panel are built switched
 * off.
 */
using System.Collections.Generic;
using BrivaVia;
using Google2u;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The "SinglePlayer" scene: its main screen, the campaign map with the star chest, and the quest
/// screen with each quest's fifteen levels (their enemy decks), the quest chests and the level
/// entry. Typed names: SinglePlayerGui (ShowMapScreen, ShowMainScreen), Quest1-8 and StarChest on
/// the map, Level1-15 and QuestChest of the shown quest, LevelEntry.
/// </summary>
public static partial class GameStart
{
    /// <summary>
    /// Boot registers BuildSinglePlayer under this scene name.
    /// </summary>
    public const string SinglePlayerScene = "SinglePlayer";
    /// <summary>
    /// Sizes both the map's quest-button array and the campaign screen's quest array, so index i in
    /// each is named Quest(i+1) and CampaignQuest(i+1) respectively.
    /// </summary>
    private const int Quests = 8;
    /// <summary>
    /// Level buttons per quest; EnemyDeck's card count grows with the level number, reaching 7
    /// cards at level 15.
    /// </summary>
    private const int QuestLevels = 15;

    private static void BuildSinglePlayer()
    {
        Image background = Headless.Create<Image>("Background");

        SinglePlayerManager manager = Headless.Create<SinglePlayerManager>("SinglePlayerManager");
        SinglePlayerGui gui = Headless.Create<SinglePlayerGui>("SinglePlayerGui");
        // The manager reaches the whole GUI through this one reference.
        manager.Gui = gui;

        gui.mainScreen = Headless.Create<MainScreen_SinglePlayer>("MainScreen_SinglePlayer", gui.transform);
        // The main screen's changer carries the sprite name "SinglePlayer" against the shared
        // background.
        gui.mainScreen.backgroundChanger = Background(gui.mainScreen, background, "SinglePlayer");
        gui.mainScreen.tributePanel = Headless.Create<TributePanel>("TributePanel", gui.mainScreen.panel.transform);
        gui.bountyHunterMenu = Headless.Create<MenuButton>("BountyHunterMenu", gui.mainScreen.panel.transform);
        // The bounty-hunter menu button is wired to gui.ShowBountyHunterScreen through OwnButton.
        gui.bountyHunterMenu.button = OwnButton(gui.bountyHunterMenu.button, gui.ShowBountyHunterScreen);
        gui.mainScreen.panel.SetActive(false);

        // The map, quest and bounty-hunter screens are siblings under the GUI and receive the same
        // background Image as the main screen.
        gui.mapScreen = BuildMapScreen(gui.transform, background);
        gui.campaignQuestScreen = BuildCampaignQuestScreen(gui.transform, background);
        gui.bountyHunterScreen = BuildBountyHunterScreen(gui.transform, background);
    }

    private static BackgroundChanger Background(Component screen, Image background, string sprite)
    {
        BackgroundChanger changer = Headless.Create<BackgroundChanger>("BackgroundChanger", screen.transform);
        changer.background = background;
        // The changer gets a Sprite that carries only the given name.
        changer.sprite = new Sprite { name = sprite };
        return changer;
    }

    private static MapScreen BuildMapScreen(Transform parent, Image background)
    {
        MapScreen map = Headless.Create<MapScreen>("MapScreen", parent);
        map.backgroundChanger = Background(map, background, "Map");
        map.questButtons = new MapQuestButton[Quests];
        for (int i = 0; i < Quests; i++)
        {
            // Buttons are named Quest1 to Quest8 from the zero-based index.
            map.questButtons[i] = Headless.Create<MapQuestButton>("Quest" + (i + 1), map.panel.transform);
        }

        StarChest chest = Headless.Create<StarChest>("StarChest", map.panel.transform);
        // Fourteen rewards in slot order: slot k of the chest receives rewards[k - 1], so
        // reordering this list reorders the chest's slots.
        AbstractStarChestReward[] rewards = {
            CurrencyReward(chest, CurrencyManager.CURRENCY_TYPE.GOLD, 5000), CurrencyReward(chest, CurrencyManager.CURRENCY_TYPE.GEMS, 50),
            CardReward(chest, CARD_RARITY.RARE), TokenReward(chest, 2),
            CurrencyReward(chest, CurrencyManager.CURRENCY_TYPE.DUST, 500), CardReward(chest, CARD_RARITY.EPIC),
            CurrencyReward(chest, CurrencyManager.CURRENCY_TYPE.GEMS, 100), TokenReward(chest, 3),
            CurrencyReward(chest, CurrencyManager.CURRENCY_TYPE.GOLD, 20000), CardReward(chest, CARD_RARITY.LEGENDARY),
            CurrencyReward(chest, CurrencyManager.CURRENCY_TYPE.GEMS, 200), TokenReward(chest, 5),
            CardReward(chest, CARD_RARITY.MYTHICAL), CardReward(chest, CARD_RARITY.PRIMAL) };
        chest.reward_1 = rewards[0]; chest.reward_2 = rewards[1]; chest.reward_3 = rewards[2]; chest.reward_4 = rewards[3];
        chest.reward_5 = rewards[4]; chest.reward_6 = rewards[5]; chest.reward_7 = rewards[6]; chest.reward_8 = rewards[7];
        chest.reward_9 = rewards[8]; chest.reward_10 = rewards[9]; chest.reward_11 = rewards[10]; chest.reward_12 = rewards[11];
        chest.reward_13 = rewards[12]; chest.reward_14 = rewards[13];
        map.starChest = chest;

        map.panel.SetActive(false);
        return map;
    }

    private static AbstractStarChestReward CurrencyReward(Component chest, CurrencyManager.CURRENCY_TYPE currency, int amount)
    {
        // The reward is named after its currency enum value, so both gold rewards get the same
        // object name, and likewise the three gem rewards; names need not be unique under the
        // chest.
        StarChestReward_Currency reward = Headless.Create<StarChestReward_Currency>("Reward_" + currency, chest.transform);
        reward.currency = currency;
        reward.amount = amount;
        return reward;
    }

    private static AbstractStarChestReward CardReward(Component chest, CARD_RARITY rarity)
    {
        StarChestReward_Card reward = Headless.Create<StarChestReward_Card>("Reward_" + rarity, chest.transform);
        reward.rarity = rarity;
        return reward;
    }

    private static AbstractStarChestReward TokenReward(Component chest, int count)
    {
        // Every token reward gets the same name, Reward_Tokens, whatever its count.
        StarChestReward_Token reward = Headless.Create<StarChestReward_Token>("Reward_Tokens", chest.transform);
        reward.count = count;
        return reward;
    }

    private static CampaignQuestScreen BuildCampaignQuestScreen(Transform parent, Image background)
    {
        CampaignQuestScreen screen = Headless.Create<CampaignQuestScreen>("CampaignQuestScreen", parent);
        PanelHoldingAll(screen, screen.panel);
        // The level entry is a child of the screen itself, not of its panel.
        screen.levelEntry = BuildLevelEntry(screen.transform);
        screen.quests = new CampaignQuest[Quests];
        // Quest numbers run from 1 to 8 here, so the array is filled at q - 1 and object names end
        // in q.
        for (int q = 1; q <= Quests; q++)
        {
            CampaignQuest quest = Headless.Create<CampaignQuest>("CampaignQuest" + q, screen.panel.transform);
            quest.backgroundChanger = Background(quest, background, "Quest" + q);
            quest.levels = new QuestLevelButton[QuestLevels];
            for (int l = 1; l <= QuestLevels; l++)
            {
                QuestLevelButton level = Headless.Create<QuestLevelButton>("Level" + l, quest.panel.transform);
                level.levelStars = Headless.Create<LevelStars>("LevelStars", level.transform);
                // EnemyDeck receives the 1-based quest and level numbers.
                level.enemyDeck = EnemyDeck(level.transform, q, l);
                quest.levels[l - 1] = level;
            }
            quest.questChest = Headless.Create<QuestChest>("QuestChest", quest.panel.transform);
            // The quest chest pays 50 gems times the quest number: 50 for quest 1, 400 for quest
            // 8.
            quest.questChest.reward = CurrencyReward(quest.questChest, CurrencyManager.CURRENCY_TYPE.GEMS, 50 * q);
            quest.panel.SetActive(false);
            screen.quests[q - 1] = quest;
        }
        return screen;
    }

    /// <summary>
    /// The enemies of a level, from the card table in its order (weakest types first): 3 cards on
    /// level 1, one more every third level; the types move up two per level and four per quest,
    /// and the cards' level rises every second quest.
    /// </summary>
    private static LevelEnemyDeck EnemyDeck(Transform parent, int quest, int level)
    {
        LevelEnemyDeck deck = Headless.Create<LevelEnemyDeck>("EnemyDeck", parent);
        // The card table is read as blocks of four rows per card type, one row per card level 0 to
        // 3; a table of 80 rows gives 20 types.
        int types = Cards.Instance.rowNames.Length / 4;
        // One extra card per three levels: levels 1–3 get 3 cards, 4–6 get 4, and level 15 gets 7.
        int count = 3 + (level - 1) / 3;
        // Card level rises every two quests and caps at 3: quests 1–2 use 0, 3–4 use 1, 5–6 use 2,
        // 7–8 use 3.
        int cardLevel = Mathf.Min(3, (quest - 1) / 2);
        deck.enemyCards = new CardDefinitionConfig[count];
        for (int i = 0; i < count; i++)
        {
            // The first type moves four types on per quest and one on per two levels, and each
            // further card takes the next type; past the table's end every card falls on the last
            // type. Quest 3, level 7: 2*4 + 6/2 = 11, so its five cards use types 11 to 15.
            int type = Mathf.Min(types - 1, (quest - 1) * 4 + (level - 1) / 2 + i);
            CardDefinitionConfig card = Headless.Create<CardDefinitionConfig>("EnemyCard" + (i + 1), deck.transform);
            // Row index is type * 4 + card level, so type 11 at card level 1 gives row 45.
            card.rowID = (Cards.rowIds)(type * 4 + cardLevel);
            // Enemy cards carry an empty token array.
            card.tokens = new Tokens.rowIds[0];
            deck.enemyCards[i] = card;
        }
        return deck;
    }

    private static LevelEntry BuildLevelEntry(Transform parent)
    {
        LevelEntry entry = Headless.Create<LevelEntry>("LevelEntry", parent);
        LevelRewards rewards = Headless.Create<LevelRewards>("LevelRewards", entry.transform);
        rewards.layout = Headless.Create<CenterHorizontalLayout>("Layout", rewards.transform);
        // Each reward text is moved under its own reward object with worldPositionStays false,
        // keeping its local values; switching a reward object off then also hides its text.
        rewards.goldRewardText.transform.SetParent(rewards.goldGO.transform, false);
        rewards.gemsRewardText.transform.SetParent(rewards.gemsGO.transform, false);
        rewards.dustRewardText.transform.SetParent(rewards.dustGO.transform, false);
        rewards.xpRewardText.transform.SetParent(rewards.xpGO.transform, false);
        entry.levelRewards = rewards;
        // Each difficulty button calls the entry's matching ChooseDifficulty method.
        entry.difficultyButton_Normal.onClick.AddListener(entry.ChooseDifficulty_Normal);
        entry.difficultyButton_Nightmare.onClick.AddListener(entry.ChooseDifficulty_Nightmare);
        entry.difficultyButton_Hell.onClick.AddListener(entry.ChooseDifficulty_Hell);
        PanelHoldingAll(entry, entry.panel);
        return entry;
    }
}
