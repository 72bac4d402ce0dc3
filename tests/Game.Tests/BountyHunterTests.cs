/*
 * Plays the bounty hunter loop from a started game with food in stock: finding a gang costs 15
 * food and fighting it 10, then the battle is lost by Surrender or won through WinTheGangBattle.
 * That helper waits for BattleManager, calls its private Finish with true and sets the screen's
 * private double-reward chance by reflection. Gold is checked against 10000, the balance a started
 * player holds before any reward.
 */
using System.Reflection;
using PlayFab.StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests {
    // Job 6: the bounty hunter on the "SinglePlayer" scene: a gang for food, its battle, the rewards
    // (doubled by an ad), the leaderboard.
    public class BountyHunterTests : GameTest {
        /// <summary>
        /// Set by StartAtBountyHunter, which each test calls; it is the ID the balance and
        /// statistic checks read.
        /// </summary>
        string player;

        // Rare and epic cards, so that the gang's rewards have a power to grow from.
        const string Build = "WIZARD,0,;GOLEM,0,;WYVERN,0,;";

        /// <summary>
        /// The default 100 food covers a find and a fight; 20 covers a find (15) but leaves 5,
        /// short of a fight's 10.
        /// </summary>
        void StartAtBountyHunter(int food = 100) {
            player = StartGameWith(p => {
                Backend.SetUserData(p, "CardBuild", Build);
                Backend.SetBalance(p, "FO", food);
            });
            Send("MMManager", "LoadScene", "SinglePlayer");
            Send("SinglePlayerGui", "ShowBountyHunterScreen");
        }

        static GangPanel Gang { get { return GameObject.Find("GangPanel").GetComponent<GangPanel>(); } }

        // The gang's battle ends in a win (its outcome is the battle's dice), and the bounty hunter
        // screen it returns to offers the doubled reward or not.
        static void WinTheGangBattle(float doubleRewardProbability) {
            // Waits up to 600 frames for the battle to start; if it never does, Invoke gets a null
            // target for an instance method and throws TargetException.
            for (int i = 0; i < 600 && BattleManager.Instance == null; i++) Headless.Frame();
            typeof(BattleManager).GetMethod("Finish", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(BattleManager.Instance, new object[] { true });
            // The chance is set before Settle runs the frames after the battle: 0f for no ad
            // offer, 1f for a certain one.
            typeof(BountyHunterScreen).GetField("DOUBLE_REWARD_PROBABILITY", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(Object.FindObjectOfType<BountyHunterScreen>(), doubleRewardProbability);
            Headless.Settle();
        }

        [Fact]
        public void A_gang_for_fifteen_food_is_fought_for_ten_and_a_lost_fight_pays_nothing() {
            StartAtBountyHunter();
            Send("BountyHunterScreen", "FindGangTapped");
            Assert.Equal(85, Backend.GetBalance(player, "FO"));
            Assert.True(Gang.panel.activeSelf);
            // A three-card gang fills preview slots 0 to 2 and leaves slot 3 empty.
            Assert.NotNull(Gang.slots[2].GetComponentInChildren<CardPreview>());
            Assert.Null(Gang.slots[3].GetComponentInChildren<CardPreview>());
            Assert.Equal(3, BattleTransporter.Instance.EnemyBuild.Count);

            Send("GangPanel", "FightTapped");
            Assert.Equal(75, Backend.GetBalance(player, "FO"));
            Send("BattleManager", "Surrender");

            // After a surrender nothing is counted or paid: the statistic is never written, gold
            // stays 10000 and the pending reward is cleared to 0.
            Assert.Equal("0", GameObject.Find("BountyHunterScreen").GetComponent<BountyHunterScreen>().gangDefeatedText.text);
            Assert.Null(Backend.GetStatistic(player, "Stats_GangsDefeated_overall_Stat"));
            Assert.Equal(10000, Backend.GetBalance(player, "GO"));
            Assert.Equal(0, BattleTransporter.Instance.RewardGold);
        }

        [Fact]
        public void A_won_fight_counts_the_gang_and_pays_the_rewards() {
            StartAtBountyHunter();
            Send("BountyHunterScreen", "FindGangTapped");
            // The reward is fixed when the gang is found, before the fight, so it can be compared
            // with the balance after the win.
            int gold = BattleTransporter.Instance.RewardGold;
            Assert.InRange(gold, 1000, 100000);
            Send("GangPanel", "FightTapped");
            WinTheGangBattle(0f);

            Assert.Equal(1, Backend.GetStatistic(player, "Stats_GangsDefeated_overall_Stat"));
            Assert.Equal("1", GameObject.Find("BountyHunterScreen").GetComponent<BountyHunterScreen>().gangDefeatedText.text);
            Assert.Equal(10000 + gold, Backend.GetBalance(player, "GO"));
            Assert.NotNull(Backend.GetUserData(player, "Exp"));
            Assert.False(BattleTransporter.Instance.BattleFoughtCurrently);
        }

        [Fact]
        public void An_ad_doubles_the_rewards() {
            StartAtBountyHunter();
            Send("BountyHunterScreen", "FindGangTapped");
            int gold = BattleTransporter.Instance.RewardGold;
            Send("GangPanel", "FightTapped");
            WinTheGangBattle(1f);
            RewardDobler dobler = GameObject.Find("RewardDobler").GetComponent<RewardDobler>();
            // With the offer showing the gold is not yet paid; DoubleTapped then pays twice the
            // reward, so 3000 would give 10000 + 6000 = 16000.
            Assert.True(dobler.panel.activeSelf);
            Assert.Equal(10000, Backend.GetBalance(player, "GO"));

            Send("RewardDobler", "DoubleTapped");
            Assert.Equal(10000 + 2 * gold, Backend.GetBalance(player, "GO"));
            Assert.False(dobler.panel.activeSelf);
        }

        [Fact]
        public void Without_the_food_no_gang_is_found_or_fought() {
            StartAtBountyHunter(20);
            Send("BountyHunterScreen", "FindGangTapped");
            Assert.Equal(5, Backend.GetBalance(player, "FO"));
            // The panel still opens with 5 food left, but its fight button is off, and a
            // FightTapped sent anyway starts no battle and costs nothing.
            Assert.False(Gang.fightGangButton.interactable);
            Send("GangPanel", "FightTapped");
            Headless.Run(2f);
            Assert.Null(BattleManager.Instance);
            Assert.Equal(5, Backend.GetBalance(player, "FO"));

            Send("GangPanel", "Hide");
            // A second find with 5 food neither opens the panel nor leaves the find button on.
            Send("BountyHunterScreen", "FindGangTapped");
            Assert.False(Gang.panel.activeSelf);
            Assert.False(GameObject.Find("BountyHunterScreen").GetComponent<BountyHunterScreen>().findGangButton.interactable);
        }

        [Fact]
        public void The_leaderboard_lists_the_top_hunters_and_shows_a_tapped_one() {
            string top = Backend.CreatePlayer("Hunter");
            Backend.SetStatistic(top, "Stats_GangsDefeated_overall_Stat", 40);
            Backend.SetUserData(top, "PlayerLevel", "7");
            Backend.SetUserData(top, "CardBuild", "DEMON,3,;");
            Backend.SetStatistic(Backend.CreatePlayer("Second"), "Stats_GangsDefeated_overall_Stat", 3);
            StartAtBountyHunter();

            BountyHunterCell first = GameObject.Find("Rank1").GetComponent<BountyHunterCell>();
            Assert.Equal("Hunter", first.nameText.text);
            Assert.Equal("40", first.valorText.text);
            Assert.Equal("Second", GameObject.Find("Rank2").GetComponent<BountyHunterCell>().nameText.text);

            Send("Rank1", "Tapped");
            PlayerView view = ImmortalUI.Instance.playerView;
            Assert.True(view.panel.activeSelf);
            Assert.Equal("Hunter", view.nameText.text);
            Assert.Equal("7", view.levelText.text);
            // The "3" is the level in the hunter's build "DEMON,3,;".
            Assert.Contains("3", view.cardsText.text);
        }
    }
}
