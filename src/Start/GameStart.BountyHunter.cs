/*
 * Builds the bounty hunter screen under the given parent and stores each new part in a field of
 * the part that owns it: the background changer, a leaderboard of ten rank cells with a loading
 * label, a gang panel with eight card slots and eight reward entries, and the reward doubler.
 * Reward builds one entry with a single amount text and a single grayscale icon, plus white and
 * gray text colours for its two states. Parts are nested into their panels once their children
 * exist, and the screen's own panel is gathered last.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The bounty hunter screen of the "SinglePlayer" scene (SinglePlayerGui.ShowBountyHunterScreen):
/// title, gangs defeated, the find button and the top-10 leaderboard (rows Rank1-10, Tapped shows
/// the player), the gang panel (GangPanel: its eight card slots and rewards, FightTapped, Hide)
/// and the reward doubler (RewardDobler: NormalTapped, DoubleTapped).
/// </summary>
public static partial class GameStart
{
    private static BountyHunterScreen BuildBountyHunterScreen(Transform parent, Image background)
    {
        BountyHunterScreen screen = Headless.Create<BountyHunterScreen>("BountyHunterScreen", parent);
        screen.backgroundChanger = Background(screen, background, "BountyHunter");
        // The price text becomes a child of the find button, keeping its local position, so it
        // moves and shows with the button.
        screen.priceText.transform.SetParent(screen.findGangButton.transform, false);

        // The chained assignment stores the leaderboard on the screen and keeps a local handle for
        // filling its rows.
        BountyHunterLeaderboard board = screen.leaderboard = Headless.Create<BountyHunterLeaderboard>("BountyHunterLeaderboard", screen.transform);
        board.ranks = new BountyHunterCell[10];
        // The array length sets the loop, so the cells are named Rank1 to Rank10 and sit under
        // ranksGO, not under the board itself.
        for (int i = 0; i < board.ranks.Length; i++)
        {
            board.ranks[i] = Headless.Create<BountyHunterCell>("Rank" + (i + 1), board.ranksGO.transform);
        }
        PanelHolding(board.loadingGO, Label("Loading"));

        GangPanel gang = screen.gangPanel = Headless.Create<GangPanel>("GangPanel", screen.transform);
        // Eight gang card slots, GangCard1 to GangCard8, all under the gang panel.
        gang.slots = new PlayerViewCardSlot[8];
        for (int i = 0; i < gang.slots.Length; i++)
        {
            gang.slots[i] = Headless.Create<PlayerViewCardSlot>("GangCard" + (i + 1), gang.panel.transform);
        }
        // The eight reward entries sit under the gang panel, so they show and hide with it.
        BountyHunterRewards rewards = gang.rewards = Headless.Create<BountyHunterRewards>("Rewards", gang.panel.transform);
        rewards.goldReward = Reward("Gold", rewards);
        rewards.dustReward = Reward("Dust", rewards);
        rewards.gemsReward = Reward("Gems", rewards);
        rewards.xpReward = Reward("XP", rewards);
        rewards.tokenReward = Reward("Tokens", rewards);
        rewards.cardRareReward = Reward("RareCards", rewards);
        rewards.cardEpicReward = Reward("EpicCards", rewards);
        rewards.cardLegendaryReward = Reward("LegendaryCards", rewards);
        gang.fightPriceText.transform.SetParent(gang.fightGangButton.transform, false);
        // The fight button is gathered into the gang panel after its price text has been moved
        // under it.
        PanelHolding(gang.panel, gang.fightGangButton);

        RewardDobler dobler = screen.rewardDobler = Headless.Create<RewardDobler>("RewardDobler", screen.transform);
        PanelHolding(dobler.panel, dobler.normal_goldAmount, dobler.normal_gemsAmount, dobler.normal_dustAmount, dobler.normal_xpAmount,
            dobler.double_goldAmount, dobler.double_gemsAmount, dobler.double_dustAmount, dobler.double_xpAmount);

        PanelHoldingAll(screen, screen.panel);
        return screen;
    }

    private static BountyHunterReward Reward(string name, Component parent)
    {
        BountyHunterReward reward = Headless.Create<BountyHunterReward>(name, parent.transform);
        reward.grayscaleTexts = new Text[] { Headless.Create<Text>("Amount", reward.transform) };
        reward.grayscaleImages = new _2dxFX_GrayScale[] { Headless.Create<_2dxFX_GrayScale>("Icon", reward.transform) };
        // True for the names ending in "Cards" and for "Tokens": RareCards, EpicCards,
        // LegendaryCards and Tokens get true; Gold, Dust, Gems and XP get false.
        reward.useX = name.EndsWith("Cards") || name == "Tokens";
        reward.textsColorColorful = Color.white;
        reward.textsColorGrayscale = Color.gray;
        return reward;
    }
}
