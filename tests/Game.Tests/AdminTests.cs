/*
 * Drives the admin scene as a player would: each test seeds players, statistics, user data and
 * balances through Backend, calls StartAdmin, then sends the messages a button or a typed field
 * would send. Results are read from labels found by scene path and from what Backend holds
 * afterwards. Data the scene lists is seeded before StartAdmin; the shared groups test creates its
 * second player afterwards, as only that player's ID is typed in.
 */
using System.Collections.Generic;
using System.Linq;
using PlayFab.StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests {
    // Jobs 11, 12, 34 and 35: the admin scene's leaderboards, account transfer and shared groups, and the
    // arena's reward info, reached from the main menu as a player does.
    public class AdminTests : GameTest {
        static string StartAdmin() {
            string player = StartGame();
            Send("MMManager", "LoadScene", "Admin");
            return player;
        }

        /// <summary>
        /// Gives null when nothing at the path is found, so a test can tell an absent label from an
        /// empty one.
        /// </summary>
        static string Text(string path) {
            GameObject go = GameObject.Find(path);
            return go == null ? null : go.GetComponent<Text>().text;
        }

        /// <summary>
        /// Children left inactive are skipped, so only the rows the screen shows count, in the
        /// order of their child index.
        /// </summary>
        static List<Transform> Rows(string board) {
            Transform scroller = GameObject.Find("LeaderboardsScreen/panel/" + board + "/scroller").transform;
            return Enumerable.Range(0, scroller.childCount).Select(scroller.GetChild).Where(t => t.gameObject.activeSelf).ToList();
        }

        /// <summary>
        /// For rank "1", name "Bob" and value "900" this gives "1 Bob 900", so a whole row compares
        /// as one string.
        /// </summary>
        static string Row(Transform row) {
            return row.Find("rankText").GetComponent<Text>().text + " " + row.Find("nameText").GetComponent<Text>().text
                + " " + row.Find("valueText").GetComponent<Text>().text;
        }

        [Fact]
        public void The_VIP_leaderboard_ranks_players_by_their_statistic_and_a_tapped_row_shows_that_player() {
            // Players are created Ann, Bob, Cid but must be listed by VP_Stat from highest: Bob
            // 900, Ann 300, Cid 40.
            string ann = Backend.CreatePlayer("Ann");
            Backend.SetStatistic(ann, "VP_Stat", 300);
            Backend.SetUserData(ann, "PlayerLevel", "7");
            Backend.SetUserData(ann, "CardBuild", "RAT,1,;WORM,2,;");
            Backend.SetStatistic(Backend.CreatePlayer("Bob"), "VP_Stat", 900);
            Backend.SetStatistic(Backend.CreatePlayer("Cid"), "VP_Stat", 40);
            StartAdmin();

            Send("LeaderboardsScreen", "Show");
            List<Transform> rows = Rows("VIPLeaderboard");
            // Only the first three rows are compared, as the board can hold more rows than the
            // three seeded players.
            Assert.Equal(new[] { "1 Bob 900", "2 Ann 300", "3 Cid 40" }, rows.Take(3).Select(Row));

            rows[1].gameObject.SendMessage("Tapped");
            Headless.Settle();
            Assert.Equal("Ann", Text("AdminPlayerView/panel/nameText"));
            Assert.Equal("7", Text("AdminPlayerView/panel/levelText"));
            // The build "RAT,1,;WORM,2,;" is expected back as one line per card, its name
            // capitalized and followed by its number.
            Assert.Equal("Rat 1\nWorm 2", Text("AdminPlayerView/panel/cardsText"));
            Assert.Equal(ann, Text("AdminPlayerView/panel/playerIDText"));
        }

        [Fact]
        public void Cleaning_the_VIP_leaderboard_resets_only_the_values_above_the_limit() {
            // The two values bracket the limit: 700000 lies above it and drops to 0, while 666000
            // does not and is kept.
            string cheater = Backend.CreatePlayer("Cheater");
            Backend.SetStatistic(cheater, "VP_Stat", 700000);
            string honest = Backend.CreatePlayer("Honest");
            Backend.SetStatistic(honest, "VP_Stat", 666000);
            StartAdmin();

            Send("LeaderboardsScreen", "CleanLeaderboardVIP");

            Assert.Equal(0, Backend.GetStatistic(cheater, "VP_Stat"));
            Assert.Equal(666000, Backend.GetStatistic(honest, "VP_Stat"));
        }

        [Fact]
        public void A_transfer_leaves_the_second_account_with_the_first_ones_data_statistics_and_currencies() {
            string from = Backend.CreatePlayer("Old phone");
            Backend.SetUserData(from, "CardBuild", "RAT,1,;");
            Backend.SetUserData(from, "PlayerLevel", "12");
            Backend.SetStatistic(from, "S1_Valor", 340);
            Backend.SetBalance(from, "GE", 77);
            Backend.SetBalance(from, "RU", 900);
            string to = Backend.CreatePlayer("New phone");
            // The target's 999999 gold must be replaced: the check compares it with the source's
            // GO, which this test never sets.
            Backend.SetBalance(to, "GO", 999999);
            StartAdmin();

            Send("TransferAccountScreen", "Show");
            Send("fromPlayerIDInput", "set_text", from);
            Send("toPlayerIDInput", "set_text", to);
            Send("TransferAccountScreen", "TransferTapped");

            Assert.Equal("Account transferred", Text("TransferAccountScreen/panel/transferSuccessGO/Text"));
            Assert.Null(GameObject.Find("TransferAccountScreen/panel/transferFailGO"));
            Assert.Equal("RAT,1,;", Backend.GetUserData(to, "CardBuild"));
            Assert.Equal("12", Backend.GetUserData(to, "PlayerLevel"));
            Assert.Equal(340, Backend.GetStatistic(to, "S1_Valor"));
            Assert.Equal(77, Backend.GetBalance(to, "GE"));
            Assert.Equal(900, Backend.GetBalance(to, "RU"));
            Assert.Equal(Backend.GetBalance(from, "GO"), Backend.GetBalance(to, "GO"));
        }

        [Fact]
        public void The_shared_groups_screen_creates_a_group_and_adds_and_removes_a_member() {
            // The creator's own ID comes before the raider's, so creating a group makes its
            // creator the first member.
            string me = StartAdmin();
            string raider = Backend.CreatePlayer("Raider");

            Send("SharedGroupsScreen", "Show");
            Send("newSharedGroupInputField", "set_text", "Raids_1");
            Send("SharedGroupsScreen", "CreateSharedGroupTapped");
            Send("addSharedGroupInputField", "set_text", "Raids_1");
            Send("addMemberInputField", "set_text", raider);
            Send("SharedGroupsScreen", "AddMemberToSharedGroupTapped");
            Assert.Equal(new List<string> { me, raider }, Backend.GetSharedGroupMembers("Raids_1"));

            // The group and member fields still hold Raids_1 and the raider's ID, so this removes
            // the raider and leaves the creator.
            Send("SharedGroupsScreen", "RemoveMemberFromSharedGroupTapped");
            Assert.Equal(new List<string> { me }, Backend.GetSharedGroupMembers("Raids_1"));
        }

        [Fact]
        public void The_arena_reward_info_shows_the_reward_of_the_chosen_rank() {
            // Rank starts at 1 with a maximum of 100, and each tap moves it by one: rank 4 after
            // three increases, rank 3 after the decrease.
            StartAdmin();

            Send("ArenaRewardInfoPanel", "Show");
            Assert.Equal("Reward for rank 1", Text("ArenaRewardInfoPanel/panel/rewardTitleRankText"));
            Assert.Equal("500", Text("ArenaRewardInfoPanel/panel/rewardGemsText"));
            Assert.Equal("100", Text("ArenaRewardInfoPanel/panel/rankMaxText"));

            for (int i = 0; i < 3; i++)
                Send("ArenaRewardInfoPanel", "IncreaseRankTapped");
            Assert.Equal("Reward for rank 4", Text("ArenaRewardInfoPanel/panel/rewardTitleRankText"));
            Assert.Equal("100", Text("ArenaRewardInfoPanel/panel/rewardGemsText"));
            // Gold is shown with a comma between thousands: 10,000 at rank 4 and 20,000 at rank 3,
            // where the gems are 100 and 200.
            Assert.Equal("10,000", Text("ArenaRewardInfoPanel/panel/rewardGoldText"));

            Send("ArenaRewardInfoPanel", "DecreaseRankTapped");
            Assert.Equal("200", Text("ArenaRewardInfoPanel/panel/rewardGemsText"));
            Assert.Equal("20,000", Text("ArenaRewardInfoPanel/panel/rewardGoldText"));
        }
    }
}
