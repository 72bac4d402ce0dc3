/*
 * Plays battles between fixed card builds, with each assertion's arithmetic showing the hits a
 * rule leaves. Battle hands both decoded builds and a return scene to BattleTransporter, loads
 * Battle, runs one frame and takes the UI; Turn sends NextTurn and runs frames until the next-turn
 * button can be pressed again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests {
    // Job 5: the battle's damage rules, turn by turn, in the "Battle" scene the start builds.
    public class BattleTests : GameTest {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test boots and settles the game
        /// afresh.
        /// </summary>
        public BattleTests() {
            GameStart.Boot();
            Headless.Settle();
        }

        // The battle of two builds (CardSerializer's format), as a screen sends it off.
        static BattleUI Battle(string player, string enemy) {
            BattleTransporter.Instance.PlayerBuild = CardSerializer.DeserializeCards(player);
            BattleTransporter.Instance.EnemyBuild = CardSerializer.DeserializeCards(enemy);
            BattleTransporter.Instance.ReturnSceneName = "Main";
            SceneManager.LoadScene("Battle");
            Headless.Frame();
            return BattleManager.Instance.UI;
        }

        static void Turn(BattleUI ui) {
            GameObject.Find("BattleManager").SendMessage("NextTurn");
            Headless.Frame();
            // Capped at 1000 frames, so a turn that never ends lets the test go on and fail on its
            // checks instead of hanging.
            for (int i = 0; i < 1000 && !ui.nextTurnButton.interactable; i++) Headless.Frame();
        }

        /// <summary>
        /// An empty slot has a null card and makes this throw, so dead cards are checked with
        /// Assert.Null instead.
        /// </summary>
        static int HP(BattleCardSlot slot) { return slot.BattleCard.HP; }

        [Fact]
        public void Armor_lowers_a_hit_and_taunt_draws_it() {
            BattleUI ui = Battle("RAT,0,;KNIGHT,0,;", "RAT,0,;");
            Turn(ui);
            // Taunt draws the enemy rat's 2 to the knight, whose armor takes 1 off; the enemy rat
            // takes 2 and 3 from both player cards.
            Assert.Equal(6, HP(ui.playerBattleSlots[0]));
            Assert.Equal(14 - (2 - 1), HP(ui.playerBattleSlots[1]));
            Assert.Equal(6 - 2 - 3, HP(ui.enemyBattleSlots[0]));
        }

        [Fact]
        public void A_card_that_ignores_taunt_hits_the_nearest_card_and_kills_it() {
            BattleUI ui = Battle("RAT,0,;KNIGHT,0,;", "ROGUE,0,;");
            Turn(ui);
            Assert.Null(ui.playerBattleSlots[0].BattleCard);
            Assert.Equal(1, BattleTransporter.Instance.PlayerCardsKilled);
            Assert.Equal(14, HP(ui.playerBattleSlots[1]));
            // Only the knight's 3 reaches the rogue.
            Assert.Equal(9 - 3, HP(ui.enemyBattleSlots[0]));
        }

        [Fact]
        public void Shield_caps_a_hit_and_life_leech_heals_the_attacker() {
            BattleUI ui = Battle("GARGOYLE,0,;", "VAMPIRE,0,;");
            Turn(ui);
            Turn(ui);
            Assert.Equal(20 - 4 - 4, HP(ui.playerBattleSlots[0]));
            Assert.Equal(30 - 4 - 4 + 4, HP(ui.enemyBattleSlots[0]));
        }

        [Fact]
        public void Thorns_hit_back_the_attacker() {
            BattleUI ui = Battle("HELLHOUND,0,;", "URUK,0,;");
            Turn(ui);
            Assert.Equal(16 - 4, HP(ui.playerBattleSlots[0]));
            Assert.Equal(13 - 5 - 2, HP(ui.enemyBattleSlots[0]));
        }

        [Fact]
        public void A_card_reborn_in_a_turn_answers_to_its_slots_name_before_the_next_turn() {
            BattleUI ui = Battle("PHOENIX,0,;", "DEATHBRINGER,0,;DEATHBRINGER,0,;DEATHBRINGER,0,;");
            Turn(ui);
            BattleCard reborn = ui.playerBattleSlots[0].BattleCard;
            Assert.Equal("WISP", reborn.CardDefinition.Type);
            Assert.Same(reborn.gameObject, GameObject.Find("Hero1"));
        }
    }
}
