/*
 * Builds the Admin scene's objects in code. Headless.Create makes each manager, screen and widget,
 * and PanelHolding places widgets under a given panel. The three leaderboards share one cell view,
 * and AdminLeaderboard builds a separate scroller controller for each. The arena's reward tables
 * are set on ArenaScreen as parallel arrays, and the reward info panel is pointed at that screen.
 */
using EnhancedUI.EnhancedScroller;
using UnityEngine;

/// <summary>
/// The "Admin" scene (reached with MMManager.LoadScene("Admin")): the admin main screen, the three
/// leaderboards with the player view, shared groups, account transfer, and the arena's reward info.
/// Each screen's widgets sit in its panel, hidden until the screen's Show.
/// </summary>
public static partial class GameStart
{
    private static void BuildAdmin()
    {
        AdminManager manager = Headless.Create<AdminManager>("AdminManager");
        // The Gui and its main screen are created before the player view, so the view can be
        // attached to manager.Gui.
        manager.Gui = Headless.Create<AdminGui>("AdminGui");
        manager.Gui.mainScreen = Headless.Create<MainScreen_Admin>("MainScreen_Admin");
        AdminPlayerView playerView = Headless.Create<AdminPlayerView>("AdminPlayerView");
        PanelHolding(playerView.panel, playerView.nameText, playerView.levelText, playerView.cardsText, playerView.playerIDText);
        manager.Gui.adminPlayerView = playerView;

        LeaderboardsScreen boards = Headless.Create<LeaderboardsScreen>("LeaderboardsScreen");
        // This single cell view object is given to all three controllers as their cellViewPrefab.
        LeaderboardsCellView cell = Headless.Prefab<LeaderboardsCellView>("LeaderboardsCellView");
        boards.vipController = AdminLeaderboard("VIPLeaderboard", boards, cell);
        boards.valorController = AdminLeaderboard("ValorLeaderboard", boards, cell);
        boards.gemsOnHandController = AdminLeaderboard("GemsOnHandLeaderboard", boards, cell);
        PanelHolding(boards.panel);

        SharedGroupsScreen groups = Headless.Create<SharedGroupsScreen>("SharedGroupsScreen");
        PanelHolding(groups.panel, groups.newSharedGroupInputField, groups.listMembersSharedGroupInputField,
            groups.addSharedGroupInputField, groups.addMemberInputField);

        TransferAccountScreen transfer = Headless.Create<TransferAccountScreen>("TransferAccountScreen");
        PanelHolding(transfer.panel, transfer.fromPlayerIDInput, transfer.toPlayerIDInput,
            transfer.transferSuccessGO.transform, transfer.transferFailGO.transform);
        // The success and fail objects were placed in the transfer panel through their transforms,
        // and here each one gets its own label.
        PanelHolding(transfer.transferSuccessGO, Label("Account transferred"));
        PanelHolding(transfer.transferFailGO, Label("Transfer failed"));

        ArenaScreen arena = Headless.Create<ArenaScreen>("ArenaScreen");
        arena.arenaRewardMaxRank = 100;
        // The three reward arrays line up with rewardRanks index by index: rank 1 gets 500 gems
        // and 50000 gold, and rank 100 gets 20 gems and 2000 gold, which matches
        // arenaRewardMaxRank.
        arena.rewardRanks = new int[] { 1, 2, 3, 10, 50, 100 };
        arena.rewardGems = new int[] { 500, 300, 200, 100, 50, 20 };
        arena.rewardGold = new int[] { 50000, 30000, 20000, 10000, 5000, 2000 };
        ArenaRewardInfoPanel rewardInfo = Headless.Create<ArenaRewardInfoPanel>("ArenaRewardInfoPanel");
        rewardInfo.arena = arena;
        // The listener is added here in code, so every slider change calls SliderChanged.
        rewardInfo.rankSlider.onValueChanged.AddListener(rewardInfo.SliderChanged);
        PanelHolding(rewardInfo.panel, rewardInfo.rewardTitleRankText, rewardInfo.rewardGemsText, rewardInfo.rewardGoldText,
            rewardInfo.rankMaxText, rewardInfo.rankSlider);
    }

    private static LeaderboardsScrollerController AdminLeaderboard(string name, LeaderboardsScreen screen, LeaderboardsCellView cell)
    {
        // Each controller is created under the leaderboards panel and gets its own scroller child,
        // wired back to the screen and the shared cell.
        LeaderboardsScrollerController controller = Headless.Create<LeaderboardsScrollerController>(name, screen.panel.transform);
        controller.leaderboardScreen = screen;
        controller.scroller = Headless.Create<EnhancedScroller>("scroller", controller.transform);
        controller.cellViewPrefab = cell;
        return controller;
    }
}
