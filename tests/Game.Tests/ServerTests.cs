using System;
using System.IO;
using BrivaVia;
using PlayFab;
using PlayFab.ClientModels;
using PlayFab.StandIn;
using UnityEngine;
using Xunit;

namespace Game.Tests {
    // Jobs that keep their state on the PlayFab backend: server time, rate-me, code redeem, messages,
    // and the bounty hunter leaderboard row.
    public class ServerTests : GameTest {
        static string LogIn(string deviceId) {
            string id = null;
            PlayFabClientAPI.LoginWithAndroidDeviceID(new LoginWithAndroidDeviceIDRequest { AndroidDeviceId = deviceId, CreateAccount = true },
                r => id = r.PlayFabId, e => throw new Exception(e.ErrorMessage));
            Headless.Settle();
            return id;
        }

        [Fact]
        public void PlayFabServerTime_takes_the_time_from_the_server_clock() {
            LogIn("device-1");
            var serverTime = Headless.Create<PlayFabServerTime>("PlayFabServerTime");
            Backend.ClockOffsetHours = 30;
            try {
                DateTime? received = null;
                serverTime.GetServerTime(t => received = t);
                Headless.Settle();

                DateTime expected = DateTime.UtcNow.AddHours(30);
                Assert.InRange((received.Value - expected).TotalSeconds, -5, 5);
                Assert.True(serverTime.IsSoftServerTimeInitialized);
                Assert.InRange((serverTime.GetSoftServerTime() - expected).TotalSeconds, -5, 5);
            } finally {
                Backend.ClockOffsetHours = 0;
            }
        }

        [Fact]
        public void RateMe_keeps_the_already_rated_flag_on_the_server() {
            string player = LogIn("device-1");
            var rateMe = Headless.Create<RateMe>("RateMe");
            bool? rated = null;
            rateMe.GetAlreadyRated(r => rated = r);
            Headless.Settle();
            Assert.False(rated);

            rateMe.SetAlreadyRated(true);
            Headless.Settle();
            Headless.Reset();
            LogIn("device-1");
            Headless.Create<RateMe>("RateMe").GetAlreadyRated(r => rated = r);
            Headless.Settle();

            Assert.True(rated);
            Assert.Equal("True", Backend.GetUserData(player, "Lantelin_RateMe_AlreadyRated"));
        }

        static string DataFile(string name, string json) {
            string file = Path.Combine(Application.persistentDataPath, name);
            File.WriteAllText(file, json);
            return "file://" + file;
        }

        [Fact]
        public void CodeRedeemer_accepts_a_valid_code_once() {
            LogIn("device-1");
            string codes = DataFile("codes.json", "{\"Codes\":[{\"version\":4,\"valid\":true,\"testMode\":false,\"testDevices\":[],"
                + "\"code\":\"WELCOME\",\"description\":\"Gems\",\"rewardType\":1,\"rewardAmount\":50,\"platforms\":[\"Android\"]}]}");
            var redeemer = Headless.Create<CodeRedeemer>("CodeRedeemer");
            redeemer.url = codes;
            string redeemable = null, refused = null;
            redeemer.CodeRedeemable += c => redeemable = c;
            redeemer.CodeNonredeemable += (c, why) => refused = why;

            redeemer.CheckCode("welcome");
            Headless.Settle();
            Assert.Equal("welcome", redeemable);
            redeemer.SetCodeRedeemed("welcome");
            Headless.Settle();

            Headless.Reset();
            LogIn("device-1");
            redeemer = Headless.Create<CodeRedeemer>("CodeRedeemer");
            redeemer.url = codes;
            redeemer.CodeNonredeemable += (c, why) => refused = why;
            redeemer.CheckCode("WELCOME");
            Headless.Settle();
            Assert.Equal("Code already redeemed", refused);
        }

        [Fact]
        public void MessageReceiver_falls_back_to_the_general_message_and_shows_it_once() {
            string player = LogIn("device-1");
            string app = DataFile("app.json", Message(1, false));
            string all = DataFile("all.json", Message(3, true));
            bool detected = false;
            var receiver = Receiver(app, all);
            receiver.NewMessageDetected += () => detected = true;

            receiver.CheckNewMessages();
            Headless.Settle();
            Assert.True(detected);
            Assert.Equal("Season two", receiver.CurrentMessenger.Data.subject);
            receiver.CurrentMessenger.SetCurrentMessageAsResolved();
            Headless.Settle();
            Assert.Equal("3", Backend.GetUserData(player, "Lantelin_Messenger_MessengerAll_version"));

            Headless.Reset();
            LogIn("device-1");
            detected = false;
            receiver = Receiver(app, all);
            receiver.NewMessageDetected += () => detected = true;
            receiver.CheckNewMessages();
            Headless.Settle();
            Assert.False(detected);
        }

        static string Message(int version, bool valid) {
            return "{\"version\":" + version + ",\"valid\":" + (valid ? "true" : "false") + ",\"testMode\":false,\"testDevices\":[],"
                + "\"subject\":\"Season two\",\"body\":\"New cards\",\"useReward\":false,\"rewardTier\":0,\"useLink\":false,"
                + "\"link_title\":\"\",\"link_iOS\":\"\",\"link_GooglePlay\":\"\",\"link_other\":\"\",\"platforms\":[\"Android\"]}";
        }

        static MessageReceiver Receiver(string appUrl, string allUrl) {
            var receiver = Headless.Create<MessageReceiver>("MessageReceiver");
            receiver.messangerAppSpecific = Headless.Create<Messenger>("MessengerApp");
            receiver.messangerAppSpecific.messageUrl = appUrl;
            receiver.messangerAll = Headless.Create<Messenger>("MessengerAll");
            receiver.messangerAll.messageUrl = allUrl;
            return receiver;
        }

        [Fact]
        public void BountyHunterCell_shows_its_row_and_reports_the_tapped_player() {
            var cell = Headless.Create<BountyHunterCell>("BountyHunterCell");
            cell.rank1Color = Color.red;
            string tapped = null;

            cell.SetData("A1B2C3D4E5F60718", "Bob", 1, 42, (id, name) => tapped = id + " " + name);
            cell.gameObject.SendMessage("Tapped");

            Assert.Equal("1", cell.rankText.text);
            Assert.Equal("Bob", cell.nameText.text);
            Assert.Equal("42", cell.valorText.text);
            Assert.Equal(Color.red, cell.nameText.color);
            Assert.Equal("A1B2C3D4E5F60718 Bob", tapped);
        }
    }
}
