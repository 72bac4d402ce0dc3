/*
 * Boots the game headlessly against the backend and checks what the login reports through its
 * success and banned events. The cases are a new player, a title version above the client's, a
 * decimal-comma device, a soft ban, a session on another device and a banned account. Each test
 * writes backend data and then calls Start or Restart. These clear the recorded fields, boot, hook
 * both events and settle before anything is read. Backend data survives Restart, so a second start
 * meets what the first one left.
 */
using BrivaVia;
using PlayFab.StandIn;
using UnityEngine;
using Xunit;

namespace Game.Tests {
    // Job 1: start the game and log in, with the version, soft-ban, multiple-login and ban checks.
    public class LoginTests : GameTest {
        /// <summary>
        /// The last outcome from the login success event, or null until that event fires. A banned
        /// account leaves it null.
        /// </summary>
        LOGIN_STAUS? status;
        /// <summary>
        /// The message from the banned event, or null when that event did not fire during the last
        /// start.
        /// </summary>
        string banned;

        /// <summary>
        /// Clearing both fields first keeps an earlier start's outcome from passing a later
        /// assertion. The handlers are hooked after Boot but before Settle, so the login that runs
        /// while settling reports into them.
        /// </summary>
        string Start() {
            status = null;
            banned = null;
            GameStart.Boot();
            PlayFabLogin login = Lantelin.Account.Login;
            login.OnLoginSuccessEvent += s => status = s;
            login.OnAccountBannedEvent += m => banned = m;
            Headless.Settle();
            return Backend.LoggedInPlayerId;
        }

        /// <summary>
        /// The reset gives a fresh world for the next boot while the backend keeps its data.
        /// </summary>
        string Restart() {
            Headless.Reset();
            return Start();
        }

        [Fact]
        public void A_new_player_logs_in_and_a_second_start_logs_into_the_same_account() {
            string first = Start();

            Assert.NotNull(first);
            Assert.True(status.Value.VERSION_OK);
            Assert.True(status.Value.MULTIPLE_LOGIN_DETECTION_OK);
            Assert.False(status.Value.SOFT_BANNED);
            Assert.Equal(LOGIN_STAUS.PLAYER_BEHAVIOUR.FINE, status.Value.BEHAVIOUR);
            // The second start must reach the same account, and the device's own earlier session
            // must not count as a multiple login.
            Assert.Equal(first, Restart());
            Assert.True(status.Value.MULTIPLE_LOGIN_DETECTION_OK);
        }

        [Fact]
        public void A_title_version_above_the_client_fails_the_version_check_and_stops_at_its_message() {
            // A title version of 2 stops the login at the old-version message, and no player id is
            // set.
            Backend.SetTitleData("version_Android", "2");
            Start();
            Assert.False(status.Value.VERSION_OK);
            Assert.True(ImmortalUI.Instance.loginMessagePanel.activeSelf);
            Assert.Equal(I2.Loc.ScriptLocalization.Login.OldVersionTitle, ImmortalUI.Instance.loginMessageTitle.text);
            Assert.Null(PlayFabMaster.Instance.PlayerID);
        }

        [Fact]
        public void A_device_with_a_decimal_comma_reads_the_title_version_as_written() {
            // Under de-DE "0.5" must still read as one half and pass, while "1.5" must fail. The
            // client version therefore lies between them. A comma-decimal parse would misread both
            // strings.
            Backend.SetTitleData("version_Android", "0.5");
            OnDevice("de-DE", () => Start());
            Assert.True(status.Value.VERSION_OK);

            Backend.SetTitleData("version_Android", "1.5");
            OnDevice("de-DE", () => Restart());
            Assert.False(status.Value.VERSION_OK);
        }

        [Fact]
        public void A_soft_ban_the_server_keeps_in_the_read_only_data_is_reported() {
            string player = Start();
            Backend.SetUserReadOnlyData(player, "SoftBan", "True");
            Restart();
            Assert.True(status.Value.SOFT_BANNED);
        }

        [Fact]
        public void A_live_session_on_another_device_is_detected_and_a_logged_out_one_is_not() {
            string player = Start();
            string key = "Lantelin_MultipleLoginDetection_session";
            // The value has three ';' parts. A non-empty middle part with the current time counts
            // as a live session elsewhere. An empty middle part does not.
            Backend.SetUserData(player, key, "other-device;abc;" + Backend.Now.ToBinary());
            Restart();
            Assert.False(status.Value.MULTIPLE_LOGIN_DETECTION_OK);

            Backend.SetUserData(player, key, "other-device;;" + Backend.Now.ToBinary());
            Restart();
            Assert.True(status.Value.MULTIPLE_LOGIN_DETECTION_OK);
        }

        [Fact]
        public void A_banned_account_raises_the_banned_event() {
            string player = Start();
            Backend.SetBanned(player, true);
            // A banned account fires the banned event instead of login success, so status stays
            // null.
            Restart();
            Assert.NotNull(banned);
            Assert.Null(status);
        }
    }
}
