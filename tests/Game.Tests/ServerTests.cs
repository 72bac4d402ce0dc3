using System;
using System.Collections.Generic;
using BrivaVia;
using PlayFab;
using PlayFab.ClientModels;
using PlayFab.StandIn;
using UnityEngine;
using Xunit;

namespace Game.Tests {
    // Jobs that talk to the PlayFab backend: server time, the rate-me flag, account transfer, shared groups.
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

        [Fact]
        public void TransferPlayFabAccount_copies_data_statistics_and_currencies() {
            string from = Backend.CreatePlayer("Old phone");
            Backend.SetUserData(from, "CardBuild", "3;7;9");
            Backend.SetUserData(from, "PlayerLevel", "12");
            Backend.SetStatistic(from, "S1_Valor", 340);
            Backend.SetBalance(from, "GE", 77);
            Backend.SetBalance(from, "RU", 900);
            string to = LogIn("new-phone");
            var transfer = Headless.Create<TransferPlayFabAccount>("TransferPlayFabAccount");
            bool done = false, failed = false;
            transfer.AccountTransferredSuccess += () => done = true;
            transfer.AccountTransferredFailed += () => failed = true;

            transfer.TransferAccountFromTo(from, to);
            Headless.Settle();

            Assert.True(done);
            Assert.False(failed);
            Assert.Equal("3;7;9", Backend.GetUserData(to, "CardBuild"));
            Assert.Equal("12", Backend.GetUserData(to, "PlayerLevel"));
            Assert.Equal(340, Backend.GetStatistic(to, "S1_Valor"));
            Assert.Equal(77, Backend.GetBalance(to, "GE"));
            Assert.Equal(900, Backend.GetBalance(to, "RU"));
            Assert.Equal(Backend.GetBalance(from, "GO"), Backend.GetBalance(to, "GO"));
        }

        [Fact]
        public void SharedGroupsScreen_creates_a_group_and_adds_and_removes_members() {
            string me = LogIn("admin-device");
            string other = Backend.CreatePlayer("Raider");
            var screen = Headless.Create<SharedGroupsScreen>("SharedGroupsScreen");
            screen.newSharedGroupInputField.text = "Raids_1";
            screen.addSharedGroupInputField.text = "Raids_1";
            screen.addMemberInputField.text = other;

            screen.gameObject.SendMessage("CreateSharedGroupTapped");
            Headless.Settle();
            screen.gameObject.SendMessage("AddMemberToSharedGroupTapped");
            Headless.Settle();
            Assert.Equal(new List<string> { me, other }, Backend.GetSharedGroupMembers("Raids_1"));

            screen.gameObject.SendMessage("RemoveMemberFromSharedGroupTapped");
            Headless.Settle();
            Assert.Equal(new List<string> { me }, Backend.GetSharedGroupMembers("Raids_1"));
        }
    }
}
