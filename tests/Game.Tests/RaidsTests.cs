/*
 * Plays raids between two players on one shared backend by switching the GAME_DATA_DIR folder, so
 * each folder starts as its own device and player. Defender prepares player B's build, rubies,
 * optional shield and raids membership. RaidFrom prepares A, loads the MultiPlayer scene and
 * enters the raiding world. FightToTheEnd steps frames until a battle has started and ended. The
 * tests then check ruby and food balances, B's RetaliationLog string, the ruby mine and storage,
 * the raids market and the shield.
 */
using System;
using PlayFab.StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests {
    // Jobs 7-10: raids between two players on one backend, the ruby mine and storage, the raids
    // market and the shield, in the "MultiPlayer" scene the start builds.
    public class RaidsTests : GameTest {
        /// <summary>
        /// Device A uses the folder the run started with. Device B uses the same path with "-b"
        /// appended.
        /// </summary>
        readonly string dataA = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
        string DataB { get { return dataA + "-b"; } }

        // Starts the game on the given data folder (one device, one player) and returns the player's id.
        static string Start(string data) {
            // The variable is set before Reset and Boot, so the new start reads the given folder
            // and reaches that folder's player again.
            Environment.SetEnvironmentVariable("GAME_DATA_DIR", data);
            Headless.Reset();
            GameStart.Boot();
            Headless.Settle();
            return Backend.LoggedInPlayerId;
        }

        // The object at "<object name>/<path below it>", if active.
        static GameObject Active(string path) {
            // Splitting into at most two parts means GameObject.Find looks up only the first name,
            // and Transform.Find finds the rest below it. "DefenderInfo/rubiesText" becomes
            // "DefenderInfo" and "rubiesText". The result is null when either lookup fails or the
            // object is inactive in the hierarchy.
            string[] parts = path.Split('/', 2);
            GameObject go = GameObject.Find(parts[0]);
            Transform t = go == null || parts.Length == 1 ? go?.transform : go.transform.Find(parts[1]);
            return t != null && t.gameObject.activeInHierarchy ? t.gameObject : null;
        }

        /// <summary>
        /// Throws when the object is missing or inactive, since Active then returns null.
        /// </summary>
        static string Text(string path) { return Active(path).GetComponent<Text>().text; }

        static void FightToTheEnd() {
            // Waits up to 600 frames for a battle to begin, then up to 12000 for it to end. The
            // assertion fails the test if the battle still runs.
            for (int i = 0; i < 600 && BattleManager.Instance == null; i++) Headless.Frame();
            for (int i = 0; i < 12000 && BattleManager.Instance != null; i++) Headless.Frame();
            Assert.Null(BattleManager.Instance);
            Headless.Settle();
        }

        // A defender on device B with the given build, rubies and shield, already a raids member.
        string Defender(string build, int rubies, bool shield) {
            string b = Start(DataB);
            Backend.SetUserData(b, "CardBuild", build);
            Backend.SetBalance(b, "RU", rubies);
            // The expiry, 3 hours past the backend's now, is stored as the text of
            // DateTime.ToBinary.
            if (shield) Backend.SetUserData(b, "RaidsShieldExpiration", Backend.Now.AddHours(3).ToBinary().ToString());
            Backend.AddSharedGroupMember(GameStart.RaidsSharedGroup, b);
            return b;
        }

        // The attacker on device A, with the given build, in the raiding world facing the defender.
        string RaidFrom(string build) {
            // A is started once to exist and given the build. It is then started again, so the
            // build is read on login before the scene loads.
            string a = Start(dataA);
            Backend.SetUserData(a, "CardBuild", build);
            a = Start(dataA);
            Send("MMManager", "LoadScene", "MultiPlayer");
            Assert.Contains(a, Backend.GetSharedGroupMembers(GameStart.RaidsSharedGroup));
            Send("RaidsScreen", "EnterRaidTapped");
            return a;
        }

        [Fact]
        public void A_new_player_joins_raids_wins_a_fifth_of_the_defenders_rubies_and_the_defender_sees_it() {
            string b = Defender("RAT,0,;", 1000, false);
            string a = RaidFrom("DEMON,3,;");
            // With 1000 rubies and no shield the win share is 200, a fifth, and the lose share is
            // 30. The count prints as "1,000".
            Assert.Equal("1,000", Text("DefenderInfo/rubiesText"));
            Assert.Equal("200", Text("DefenderInfo/winRubiesText"));
            Assert.Equal("30", Text("DefenderInfo/loseRubiesText"));

            Send("RaidingWorldScreen", "AttackTapped");
            FightToTheEnd();

            // The win moves 200 rubies from B to A. A's food falls from 100 by 2 to enter and 15
            // to attack.
            Assert.Equal(200, Backend.GetBalance(a, "RU"));
            Assert.Equal(800, Backend.GetBalance(b, "RU"));
            Assert.Equal(100 - 2 - 15, Backend.GetBalance(a, "FO"));
            // B gets one dash-separated entry ending in the amount 200 and True, then ';'. After B
            // has seen the raided log, the entry ends in False.
            Assert.Equal(a + "-Player-True-False-False-200-True;", Backend.GetUserData(b, "RetaliationLog"));
            Assert.True(Active("RaidsScreen/panel") != null);

            Start(DataB);
            // With only 1 food the first retaliation tap must leave the log unchanged. After one
            // more food, the tap loads A as the warlord and clears the log.
            Backend.SetUserData(b, "RetaliationUnlocked", "True");
            Backend.SetBalance(b, "FO", 1);
            Start(DataB);
            Send("MMManager", "LoadScene", "MultiPlayer");
            Assert.Contains("raided you and took 200 rubies", Text("RaidedLog/panel/logText"));
            Assert.EndsWith("-200-False;", Backend.GetUserData(b, "RetaliationLog"));

            Send("RaidedLog", "Hide");
            Tap("RetaliationsButton");
            Tap("retaliationButton");
            Assert.EndsWith("-200-False;", Backend.GetUserData(b, "RetaliationLog"));

            Send("Retaliations", "Hide");
            BrivaVia.Lantelin.Currency.Food.AddCurrency(1);
            Headless.Settle();
            Tap("RetaliationsButton");
            Tap("retaliationButton");
            Assert.Equal(a, GameObject.Find("WarlordLoader").GetComponent<WarlordLoader>().WarlordID);
            Assert.Equal("", Backend.GetUserData(b, "RetaliationLog"));
        }

        [Fact]
        public void A_raider_whose_name_holds_a_dash_is_named_in_the_defenders_raided_log() {
            string b = Defender("RAT,0,;", 1000, false);
            Start(dataA);
            // The name holds a dash, the same mark that separates the log's fields, yet the log
            // and B's view must name Anne-Marie in full.
            Send("PlayerProfile", "SubmitName", "Anne-Marie");
            string a = RaidFrom("DEMON,3,;");
            Send("RaidingWorldScreen", "AttackTapped");
            FightToTheEnd();
            Assert.Equal(a + "-Anne-Marie-True-False-False-200-True;", Backend.GetUserData(b, "RetaliationLog"));

            Start(DataB);
            Send("MMManager", "LoadScene", "MultiPlayer");
            Assert.Contains("Anne-Marie", Text("RaidedLog/panel/logText"));
            Assert.Contains("raided you and took 200 rubies", Text("RaidedLog/panel/logText"));
        }

        [Fact]
        public void A_shield_cuts_the_shares_and_a_lost_raid_still_takes_the_losing_share() {
            // A shield cuts the shares to 50 for a win and 10 for a loss. The weaker attacker
            // loses and still takes 10 of the 1000.
            string b = Defender("DEMON,3,;", 1000, true);
            string a = RaidFrom("RAT,0,;");
            Assert.Equal("50", Text("DefenderInfo/winRubiesText"));
            Assert.Equal("10", Text("DefenderInfo/loseRubiesText"));

            Send("RaidingWorldScreen", "AttackTapped");
            FightToTheEnd();

            Assert.Equal(10, Backend.GetBalance(a, "RU"));
            Assert.Equal(990, Backend.GetBalance(b, "RU"));
            Assert.Equal(a + "-Player-True-True-True-10-True;", Backend.GetUserData(b, "RetaliationLog"));
        }

        [Fact]
        public void Raids_need_two_food_to_enter_and_search_and_fifteen_to_attack() {
            string a = Start(dataA);
            // With 1 food the enter button is closed, and neither the raiding world nor the
            // retaliations open.
            Backend.SetBalance(a, "FO", 1);
            Start(dataA);
            Send("MMManager", "LoadScene", "MultiPlayer");
            Assert.False(GameObject.Find("EnterRaidButton").GetComponent<MenuButton>().button.interactable);
            Tap("EnterRaidButton");
            Assert.Null(Active("RaidingWorldScreen/panel"));
            Tap("RetaliationsButton");
            Assert.Null(Active("Retaliations/panel"));

            Defender("RAT,0,;", 100, false);
            Start(dataA);
            // With 16 food, entering costs 2 and leaves 14, below the 15 an attack needs. The
            // attack button is closed and no battle starts.
            Backend.SetBalance(a, "FO", 16);
            Start(dataA);
            Send("MMManager", "LoadScene", "MultiPlayer");
            Send("RaidsScreen", "EnterRaidTapped");
            Assert.Equal(14, Backend.GetBalance(a, "FO"));
            Assert.False(GameObject.Find("AttackButton").GetComponent<MenuButton>().button.interactable);
            Send("RaidingWorldScreen", "AttackTapped");
            Headless.Run(2f);
            Assert.Null(BattleManager.Instance);
            Assert.Equal(14, Backend.GetBalance(a, "FO"));
        }

        [Fact]
        public void The_ruby_mine_pays_by_its_level_into_the_storage_up_to_its_capacity() {
            string a = Start(dataA);
            // An RM balance of 100 at mine level 3 shows a claim of 120. Claiming moves 120 into
            // RU and empties RM.
            Backend.SetBalance(a, "RM", 100);
            Backend.SetUserData(a, "RubyMineLvl", "3");
            Start(dataA);
            Send("MMManager", "LoadScene", "MultiPlayer");
            Assert.Equal("120", Text("RubyMinePanel/claimButton/claimAmountText"));

            Send("RubyMinePanel", "ClaimTapped");
            Assert.Equal(0, Backend.GetBalance(a, "RM"));
            Assert.Equal(120, Backend.GetBalance(a, "RU"));

            // Adding 1000 to 1500 would pass 2000, so RU stops at 2000 while RM is still emptied.
            Backend.SetBalance(a, "RM", 1000);
            Backend.SetBalance(a, "RU", 1500);
            Send("MultiPlayerGui", "ShowRaidsScreen");
            Send("RubyMinePanel", "ClaimTapped");
            Assert.Equal(2000, Backend.GetBalance(a, "RU"));
            Assert.Equal(0, Backend.GetBalance(a, "RM"));
        }

        [Fact]
        public void The_market_sells_for_rubies_and_upgrades_the_mine_and_unlocks_once() {
            string a = Start(dataA);
            Backend.SetBalance(a, "RU", 1500);
            Start(dataA);
            Send("MMManager", "LoadScene", "MultiPlayer");
            Send("RaidsMarket", "Show");

            // Gems cost 500 rubies and add 100. The mine upgrade costs 600 rubies and sets level
            // 2, and the title then offers Ruby Mine 3.
            Tap("MarketGemsBuy");
            Assert.Equal(1000, Backend.GetBalance(a, "RU"));
            Assert.Equal(600, Backend.GetBalance(a, "GE"));

            Tap("MarketRubyMineUpgradeBuy");
            Assert.Equal(400, Backend.GetBalance(a, "RU"));
            Assert.Equal(0, Backend.GetBalance(a, "TI"));
            Assert.Equal("2", Backend.GetUserData(a, "RubyMineLvl"));
            Assert.Equal("Ruby Mine 3", Text("MarketRubyMineUpgrade/titleText"));
            // Before the shield unlock, NoShield opens no buy screen.
            Tap("NoShield");
            Assert.Null(Active("BuyRaidsShieldScreen/panel"));

            // The unlock costs 200 rubies and then sells out, so the second tap spends nothing and
            // NoShield now opens the buy screen.
            Tap("MarketShieldUnlockBuy");
            Tap("MarketShieldUnlockBuy");
            Assert.Equal(200, Backend.GetBalance(a, "RU"));
            Assert.Equal("True", Backend.GetUserData(a, "RaidsShieldUnlocked"));
            Assert.Equal("2", Backend.GetUserData(a, "RaidsMarketSoldOuts"));
            Assert.True(Active("MarketShieldUnlock/soldOutGO") != null);
            Assert.Null(Active("MarketShieldUnlock/priceGO"));
            Tap("NoShield");
            Assert.True(Active("BuyRaidsShieldScreen/panel") != null);
        }

        [Fact]
        public void A_shield_costs_gems_by_storage_level_and_lasts_six_hours() {
            string a = Start(dataA);
            Backend.SetUserData(a, "RaidsShieldUnlocked", "True");
            Backend.SetUserData(a, "RubyStorageLvl", "3");
            Start(dataA);
            Send("MMManager", "LoadScene", "MultiPlayer");
            // Before NoShield opens the screen, this tap spends no gems.
            Tap("buyButton");
            Assert.Equal(500, Backend.GetBalance(a, "GE"));
            Tap("NoShield");
            // At storage level 3 the shield costs 30 gems.
            Assert.Equal("30", Text("BuyRaidsShieldScreen/panel/priceText"));

            Tap("buyButton");
            Assert.Equal(470, Backend.GetBalance(a, "GE"));
            // The expiry is read back from its ToBinary text and must lie about six hours past the
            // backend's clock.
            DateTime expires = DateTime.FromBinary(long.Parse(Backend.GetUserData(a, "RaidsShieldExpiration")));
            Assert.InRange((expires - Backend.Now).TotalHours, 5.9, 6.0);
            Assert.StartsWith("0", Text("RaidsShield/unlockedGO/HasShield/RaidsShieldCountdown/label"));
            Assert.Null(Active("BuyRaidsShieldScreen/panel"));
            Tap("NoShield");
            Assert.Null(Active("BuyRaidsShieldScreen/panel"));
        }
    }
}
