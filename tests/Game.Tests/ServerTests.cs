using System;
using System.IO;
using BrivaVia;
using PlayFab;
using PlayFab.ClientModels;
using PlayFab.StandIn;
using UnityEngine;
using Xunit;

namespace Game.Tests {
    // Job 38's rule: the app's own message falls back to the general one, which shows once a version.
    public class ServerTests : GameTest {
        /// <summary>
        /// CreateAccount is set, and the test relies on a repeated device ID reaching the same
        /// account. Settle lets the success callback run before id is returned, and the error
        /// callback throws so that a failed login fails the test.
        /// </summary>
        static string LogIn(string deviceId) {
            string id = null;
            PlayFabClientAPI.LoginWithAndroidDeviceID(new LoginWithAndroidDeviceIDRequest { AndroidDeviceId = deviceId, CreateAccount = true },
                r => id = r.PlayFabId, e => throw new Exception(e.ErrorMessage));
            Headless.Settle();
            return id;
        }

        static string DataFile(string name, string json) {
            string file = Path.Combine(Application.persistentDataPath, name);
            File.WriteAllText(file, json);
            return "file://" + file;
        }

        [Fact]
        public void MessageReceiver_falls_back_to_the_general_message_and_shows_it_once() {
            string player = LogIn("device-1");
            // The app message has valid set to false, so the valid general message, version 3, is
            // the one expected. Both messages share a subject, so the stored version shows which
            // one was resolved.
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

        /// <summary>
        /// Only version and valid change between calls. Every other field is fixed, with Android as
        /// the only platform.
        /// </summary>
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

    }
}
