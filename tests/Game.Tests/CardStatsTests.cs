using System.Collections.Generic;
using Google2u;
using UnityEngine;
using Xunit;

namespace Game.Tests {
    // A card's battle stats: the table's row with the card's tokens applied. Needs BattleCard, so this
    // file joins the build with the battle classes.
    public class CardStatsTests : GameTest {
        static CardDefinition Card(string type, int lvl, string tokens) {
            var tds = new List<TokenDefinition>();
            foreach (string token in tokens.Split(' ')) {
                int cut = token.LastIndexOf('_');
                tds.Add(TokenDefinition.FromData(token.Substring(0, cut), int.Parse(token.Substring(cut + 1))));
            }
            return CardDefinition.FromData(type, lvl, tds.ToArray());
        }

        [Fact]
        public void A_battle_card_takes_its_stats_from_the_table_with_its_tokens_applied_in_order() {
            GameStart.Boot();
            CardsRow row = Cards.Instance.GetRow(Cards.rowIds.KNIGHT_2);
            Assert.Equal(new[] { 42, 9, 6, 3, 0 }, new[] { row._HP, row._Damage, row._Initiative, row._Armor, row._Thorns });

            BattleCard knight = CardFactory.Instance.CreateBattleCard(Card("KNIGHT", 2, "ENDURANCE_1 STURDINESS_0 MIGHT_0 DEXTERITY_0 ARMOR_1 THORNS_0"));
            Assert.Equal(53, (int)knight.HP);         // (42 + 6) x 1.1: each token adds before it multiplies
            Assert.Equal(10, (int)knight.DMG);        // 9 x 1.07
            Assert.Equal(7, (int)knight.Initiative);  // 6 x 1.2
            Assert.Equal(5, (int)knight.Armor);       // 3 + 2
            Assert.Equal(1, (int)knight.Thorns);

            BattleCard rat = CardFactory.Instance.CreateBattleCard(Card("RAT", 0, "MIGHT_0"));
            Assert.Equal(Cards.Instance.GetRow(Cards.rowIds.RAT_0)._Damage + 1, (int)rat.DMG);  // a multiplier above 1 adds at least 1
        }
    }
}
