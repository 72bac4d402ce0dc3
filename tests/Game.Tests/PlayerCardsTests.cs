/*
 * Tests the card data layer. PlayerCards saves the deck and the build to the backend as strings,
 * reads them back on the next start and moves cards between the two. The build holds at most eight
 * cards. The card set picks random cards of a given rarity and level. The restart test compares
 * the saved and reloaded lists of CardDefinition with Assert.Equal.
 */
using System.Collections.Generic;
using Google2u;
using PlayFab.StandIn;
using UnityEngine;
using Xunit;

namespace Game.Tests {
    // The card and token data layer: the player's collection saved and read back, the card set's picks.
    public class PlayerCardsTests : GameTest {
        static CardDefinition Card(string type, int lvl, params TokenDefinition[] tokens) {
            return CardDefinition.FromData(type, lvl, tokens);
        }

        [Fact]
        public void Cards_saved_to_the_deck_come_back_as_the_same_cards_after_a_restart() {
            string player = StartGame();
            // Each card is saved as type, level and tokens joined by commas and ended by ';', with
            // a token written as NAME@value. RAT level 1 with POWER 2 becomes "RAT,1,POWER@2;",
            // and OGRE with no tokens becomes "OGRE,0,;".
            var cards = new List<CardDefinition> { Card("RAT", 1, TokenDefinition.FromData("POWER", 2)), Card("OGRE", 0) };
            PlayerCards.Instance.AddCardsToDeck(cards, true);
            Headless.Settle();
            Assert.Equal("RAT,1,POWER@2;OGRE,0,;", Backend.GetUserData(player, "CardDeck"));

            Headless.Reset();
            StartGame();
            Assert.Equal(cards, PlayerCards.Instance.CardDeck);
        }

        [Fact]
        public void Moving_a_card_into_the_build_and_back_saves_both_strings() {
            string player = StartGame();
            // Loading two empty strings clears the deck and the build, so the saved strings hold
            // only this test's cards.
            PlayerCards.Instance.Load(string.Empty, string.Empty); // without the new player's cards
            CardDefinition rat = Card("RAT", 0), ogre = Card("OGRE", 2);
            PlayerCards.Instance.AddCardsToDeck(new List<CardDefinition> { rat, ogre }, true);

            // Moving OGRE to build slot 0 removes it from the deck string. Moving it back appends
            // it after RAT and leaves the build as the empty string.
            PlayerCards.Instance.MoveCardFromDeckToBuild(ogre, 0, true);
            Headless.Settle();
            Assert.Equal("OGRE,2,;", Backend.GetUserData(player, "CardBuild"));
            Assert.Equal("RAT,0,;", Backend.GetUserData(player, "CardDeck"));

            PlayerCards.Instance.MoveCardFromBuildToDeck(ogre, true);
            Headless.Settle();
            Assert.Equal("", Backend.GetUserData(player, "CardBuild"));
            Assert.Equal("RAT,0,;OGRE,2,;", Backend.GetUserData(player, "CardDeck"));
        }

        [Fact]
        public void A_full_build_of_eight_takes_no_ninth_card() {
            StartGame();
            PlayerCards.Instance.Load(string.Empty, string.Empty); // without the new player's cards
            // Nine equal rats go into the deck without saving. The build takes only eight of them,
            // so one stays in the deck.
            for (int i = 0; i < 9; i++) {
                PlayerCards.Instance.AddCardToDeck(Card("RAT", 0), false);
            }
            for (int i = 0; i < 9; i++) {
                PlayerCards.Instance.MoveCardFromDeckToBuild(Card("RAT", 0), i, false);
            }
            Assert.Equal(8, PlayerCards.Instance.CardBuild.Count);
            Assert.Equal(1, PlayerCards.Instance.GetNumberOfCardsInDeck(Card("RAT", 0)));
        }

        [Fact]
        public void GetRandomCard_gives_only_rows_of_the_asked_rarity_and_level() {
            GameStart.Boot();
            // Twenty draws for each rarity and each level from 0 to 3 must each name a row with
            // that rarity and level.
            foreach (CARD_RARITY rarity in System.Enum.GetValues(typeof(CARD_RARITY))) {
                for (int lvl = 0; lvl <= 3; lvl++) {
                    for (int i = 0; i < 20; i++) {
                        CardsRow row = Cards.Instance.GetRow(CardFactory.Instance.cardSet.GetRandomCard(rarity, lvl));
                        Assert.Equal(rarity.ToString(), row._Rarity);
                        Assert.Equal(lvl, row._Lvl);
                    }
                }
            }
        }
    }
}
