/*
 * Follows the path from boot to the main menu through PlayFabMaster. User and title data written
 * to the backend are read into its properties and shown on the main screen. Setters raise change
 * events and save back to the backend. Calls queued before loading ends run once and in order.
 * Failed saves and PlayFab errors show the connection error panel and then log in again. Tests
 * write backend data, reset the headless world and boot again, so the next login loads that data.
 */
using System.Collections.Generic;
using BrivaVia;
using I2.Loc;
using PlayFab.StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests {
    // From the start to the main menu: the player's state loaded into PlayFabMaster, its updates, the
    // everything-loaded queue, and the login's and the connection's errors.
    public class PlayFabMasterTests : GameTest {
        /// <summary>
        /// Read on each access, so after a reset and a new boot it gives the instance that is
        /// current then.
        /// </summary>
        static PlayFabMaster Master { get { return PlayFabMaster.Instance; } }

        /// <summary>
        /// Text of the Text component at the path. A missing object makes Find return null, and the
        /// lookup then throws.
        /// </summary>
        static string Shown(string path) {
            return GameObject.Find(path).GetComponent<Text>().text;
        }

        [Fact]
        public void The_loaded_values_equal_the_backends_and_the_main_menu_shows_them() {
            string player = StartGame();
            // The name goes through the master's own update and is saved before the reset. The
            // other values are written straight to the backend.
            Master.UpdatePlayerName("Alice");
            Headless.Settle();
            Backend.SetUserData(player, "PlayerLevel", "7");
            Backend.SetUserData(player, "Exp", "123");
            Backend.SetUserData(player, "RubyMineLvl", "3");
            // Quest 2's stars, saved as "1;2;3", must come back as the array 1, 2, 3.
            Backend.SetUserData(player, "CampaignStars_Quest2", "1;2;3");
            Backend.SetUserData(player, "StarChestOpened_30", "True");
            Backend.SetTitleData("CardDraw1PriceGold", "777");
            Backend.SetTitleData("GemsSaleMult", "1.5");

            Headless.Reset();
            GameStart.Boot();
            bool mainScreenShown = false;
            // The handler is hooked after Boot but before Settle, so it sees the main screen's
            // first show.
            MMManager.Instance.Gui.GetComponentInChildren<MainScreen>(true).MainScreenShown += () => mainScreenShown = true;
            Headless.Settle();

            Assert.Equal(player, Master.PlayerID);
            Assert.Equal("Alice", Master.PlayerName);
            Assert.Equal(7, Master.PlayerLevel);
            Assert.Equal(123, (int)Master.Exp);
            Assert.Equal(3, (int)Master.RubyMineLvl);
            Assert.Equal(new[] { 1, 2, 3 }, Master.GetCampaignStars(2));
            Assert.True(Master.StarChestOpened_30);
            Assert.Equal(777, (int)Master.CardDraw1PriceGold);
            Assert.True(Master.IsSaleOn());
            Assert.True(mainScreenShown);
            Assert.Equal("Alice", Shown("MMManager/MMGui/MainScreen/PlayerName"));
            Assert.Equal("7", Shown("MMManager/MMGui/MainScreen/PlayerLevel"));
            Assert.Equal("500", Shown("MMManager/MMGui/MainScreen/Gems/text"));
        }

        [Fact]
        public void A_device_with_a_decimal_comma_reads_the_titles_decimals_as_written() {
            Backend.SetTitleData("GemsSaleMult", "1.5");
            // Under de-DE, "1.5" must still read as 1.5 and NextUpdateProgress as 0.5. A
            // comma-decimal parse would get both wrong.
            OnDevice("de-DE", () => StartGame());
            Assert.Equal(1.5f, (float)Master.GemsSaleMult);
            Assert.Equal(0.5f, Master.NextUpdateProgress);
        }

        [Fact]
        public void The_everything_loaded_queue_runs_once_in_order_and_later_calls_run_at_once() {
            GameStart.Boot();
            var calls = new List<string>();
            // Both calls are queued before loading and must not run yet. After settling they run
            // in the order queued, and a call made after loading runs at once.
            Master.CallAfterEverythingIsLoaded(() => calls.Add("first"));
            Master.CallAfterEverythingIsLoaded(() => calls.Add("second"));
            Assert.Empty(calls);

            Headless.Settle();
            Assert.Equal(new[] { "first", "second" }, calls);
            Master.CallAfterEverythingIsLoaded(() => calls.Add("later"));
            Assert.Equal(new[] { "first", "second", "later" }, calls);
        }

        [Fact]
        public void A_setter_raises_its_event_and_the_update_saves_the_value() {
            string player = StartGame();
            int changes = 0;
            Master.LoginRewardChanged += () => changes++;

            // One setter call raises LoginRewardChanged once. After settling, the backend holds
            // "True".
            Master.UpdateData_LoginRewardEnabled(true);
            Headless.Settle();
            Assert.Equal(1, changes);
            Assert.True(Master.LoginRewardEnabled);
            Assert.Equal("True", Backend.GetUserData(player, "LoginRewardEnabled"));
        }

        [Fact]
        public void Exp_reaching_the_level_exp_raises_the_level_and_both_are_saved() {
            string player = StartGame();
            int raisedTo = 0;
            Master.PlayerLevelChanged += level => raisedTo = level;

            // Exp of LevelExp plus 500 moves level 1 to 2 and keeps the 500 left over as Exp. The
            // level and the remainder are both saved, and the new-level panel opens.
            Master.UpdateData_PlayerExp((int)Master.LevelExp + 500);
            Headless.Settle();
            Assert.Equal(2, Master.PlayerLevel);
            Assert.Equal(2, raisedTo);
            Assert.Equal(500, (int)Master.Exp);
            Assert.Equal("2", Backend.GetUserData(player, "PlayerLevel"));
            Assert.Equal("500", Backend.GetUserData(player, "Exp"));
            Assert.True(ImmortalUI.Instance.newLevelPanel.panel.activeSelf);
        }

        [Fact]
        public void A_currency_statistic_that_can_not_be_saved_shows_the_error_and_is_saved_after_the_new_login() {
            string player = StartGame();
            // The gems are added first and then the backend goes offline, so the statistic update
            // that follows fails. The hard connection error shows, not the soft panel.
            Lantelin.Currency.Gems.AddCurrency(10);
            Backend.Offline = true; // the gems are added; the statistic's update that follows them fails
            Headless.Run(0.5f);
            Assert.False(ImmortalUI.Instance.connectionSoftPanel.panel.activeSelf);
            Assert.True(ImmortalUI.Instance.connectionError.panel.activeSelf);

            Backend.Offline = false;
            // Back online, a little over 3 seconds pass before the new login, and GE_Stat then
            // matches the gem balance.
            Headless.Run(3.1f);
            Headless.Settle();
            Assert.Equal(Backend.GetBalance(player, "GE"), Backend.GetStatistic(player, "GE_Stat"));
        }

        [Fact]
        public void A_PlayFab_error_shows_the_error_panel_then_logs_in_again_without_rerunning_the_queue() {
            StartGame();
            int logins = 0, queued = 0;
            Lantelin.Account.Login.OnLoginSuccessEvent += status => logins++;
            // Queued after loading, this call runs at once. After the error and the new login it
            // must still have run only once.
            Master.CallAfterEverythingIsLoaded(() => queued++);

            // The error opens the panel. A little over 3 seconds later the panel closes after
            // exactly one new login.
            Master.HandlePlayFabError();
            Assert.True(ImmortalUI.Instance.connectionError.panel.activeSelf);
            Headless.Run(3.1f);
            Headless.Settle();
            Assert.False(ImmortalUI.Instance.connectionError.panel.activeSelf);
            Assert.Equal(1, logins);
            Assert.Equal(1, queued);
        }

    }
}
