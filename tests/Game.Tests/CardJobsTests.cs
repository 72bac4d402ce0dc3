using System;
using System.Linq;
using Google2u;
using PlayFab.StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests {
    // The main menu's card and token jobs (draw, merge, imbue, deck build, descriptions), the backpack,
    // the VIP rank and the profile, played through the start as typed commands would.
    public class CardJobsTests : GameTest {
        static T Screen<T>() where T : Component { return UnityEngine.Object.FindObjectOfType<T>(); }

        static string Deck(string player) { return Backend.GetUserData(player, "CardDeck"); }
        static string Bag(string player) { return Backend.GetUserData(player, "TokensInBag"); }
        static int Balance(string player, string code) { return Backend.GetBalance(player, code); }
        static bool StuffShopShown() { return ImmortalUI.Instance.stuffShopScreen.panel.activeSelf; }

        // ---- card draw ----

        [Fact]
        public void The_first_5x_gem_draw_costs_the_titles_price_holds_a_legendary_and_saves_the_cards() {
            string player = StartGameWith(p => Backend.SetTitleData("CardDraw5PriceGems", "200"));
            Send("CardDrawScreen", "Show");
            Assert.True(Screen<CardDrawScreen>().gemsDrawLegendaryText.activeSelf);

            Send("CardDrawScreen", "Draw5Gems");

            Assert.Equal(300, Balance(player, "GE"));
            Assert.Equal(5, PlayerCards.Instance.CardDeck.Count);
            Assert.Equal(CARD_RARITY.LEGENDARY, CardDefinition.GetCardRarity(PlayerCards.Instance.CardDeck[0]));
            Assert.Equal(CardSerializer.SerializeCards(PlayerCards.Instance.CardDeck), Deck(player));
            Assert.True(PlayFabMaster.Instance.GemsDrawnLegendary);
            Assert.Equal("True", Backend.GetUserData(player, "GemsDrawnLegendary"));
            Assert.False(Screen<CardDrawScreen>().gemsDrawLegendaryText.activeSelf);
            Assert.Equal(5, Screen<DrawResult>().cardHolder.targetObjects.Count);
        }

        [Fact]
        public void A_card_draw_the_player_cannot_afford_takes_nothing() {
            string player = StartGameWith(p => Backend.SetBalance(p, "GO", 999));
            Send("CardDrawScreen", "Show");
            Send("CardDrawScreen", "Draw1Gold");

            Assert.Equal(999, Balance(player, "GO"));
            Assert.Empty(PlayerCards.Instance.CardDeck);
            Assert.False(Screen<DrawResult>().panel.activeSelf);
        }

        // ---- token draw ----

        [Fact]
        public void A_token_draw_for_tickets_puts_a_token_in_the_bag_and_shows_it() {
            string player = StartGame();
            Send("TokenDrawScreen", "Show");
            Send("TokenDrawScreen", "DrawTickets");

            Assert.Equal(9, Balance(player, "TI"));
            TokenDefinition token = Assert.Single(PlayerTokens.Instance.TokensInBag);
            Assert.Equal(token.Type + "," + token.Lvl + ";", Bag(player));
            Assert.Equal(TokenDefinition.GetTokenRow(token)._Type, ImmortalUI.Instance.rewardPanel.tokenFace.TokenCfg.type);
            Assert.True(ImmortalUI.Instance.rewardPanel.tokenGO.activeInHierarchy);
        }

        [Fact]
        public void A_token_draw_the_player_cannot_afford_takes_nothing() {
            string player = StartGameWith(p => Backend.SetBalance(p, "GE", 29));
            Send("TokenDrawScreen", "Show");
            Send("TokenDrawScreen", "DrawGems");

            Assert.Equal(29, Balance(player, "GE"));
            Assert.Empty(PlayerTokens.Instance.TokensInBag);
        }

        // ---- card merge ----

        static string StartWithDeck(string deck, int dust = 5000) {
            return StartGameWith(p => { Backend.SetUserData(p, "CardDeck", deck); Backend.SetBalance(p, "DU", dust); });
        }

        [Fact]
        public void Three_identical_cards_merge_into_the_next_level_for_the_merge_price() {
            string player = StartWithDeck("RAT,0,;RAT,0,;OGRE,0,;RAT,0,;RAT,0,;");
            Send("CardMergeScreen", "Show");
            Send("CardMergeScreen", "ChooseInputCards");
            Send("RAT_0", "Tapped");
            Assert.Equal("50", Screen<CardMergeScreen>().mergePriceText.text);

            Tap("CardMergeButton");

            Assert.Equal(4950, Balance(player, "DU"));
            Assert.Equal("OGRE,0,;RAT,0,;RAT,1,;", Deck(player));
            Assert.Equal(CardDefinition.FromData("RAT", 1), PlayerCards.Instance.CardDeck.Last());
        }

        [Fact]
        public void A_bulk_merge_merges_every_full_set_of_three_at_once() {
            string player = StartWithDeck("RAT,0,;RAT,0,;RAT,0,;RAT,0,;RAT,0,;RAT,0,;RAT,0,;");
            Send("CardMergeScreen", "Show");
            Send("CardMergeScreen", "ChooseInputCards");
            Send("RAT_0", "Tapped");
            // The toggle's tap: its value, then its onValueChanged target.
            Send("MMManager/MMGui/CardMergeScreen/panel/bulkToggle", "set_isOn", true);
            Send("CardMergeScreen", "BulkToggled", true);
            Assert.Equal("2x", Screen<CardMergeScreen>().mergeButtonCountText.text);

            Send("CardMergeScreen", "Merge");

            Assert.Equal(4900, Balance(player, "DU"));
            Assert.Equal("RAT,0,;RAT,1,;RAT,1,;", Deck(player));
        }

        [Fact]
        public void Two_identical_cards_do_not_merge() {
            string player = StartWithDeck("RAT,0,;RAT,0,;");
            Send("CardMergeScreen", "Show");
            Send("CardMergeScreen", "ChooseInputCards");
            Send("RAT_0", "Tapped");
            Assert.False(Screen<CardMergeScreen>().mergeButton.activeSelf);

            Tap("CardMergeButton");

            Assert.Equal(5000, Balance(player, "DU"));
            Assert.Equal(2, PlayerCards.Instance.GetNumberOfCardsInDeck(CardDefinition.FromData("RAT", 0)));
            Assert.Equal("RAT,0,;RAT,0,;", Deck(player));
        }

        [Fact]
        public void A_card_merge_without_enough_dust_opens_the_stuff_shop() {
            string player = StartWithDeck("RAT,0,;RAT,0,;RAT,0,;", 49);
            Send("CardMergeScreen", "Show");
            Send("CardMergeScreen", "ChooseInputCards");
            Send("RAT_0", "Tapped");
            Send("CardMergeScreen", "Merge");

            Assert.True(StuffShopShown());
            Assert.Equal(49, Balance(player, "DU"));
            Assert.Equal(3, PlayerCards.Instance.GetNumberOfCardsInDeck(CardDefinition.FromData("RAT", 0)));
        }

        // ---- token merge ----

        static string StartWithBag(string bag, string deck = "") {
            return StartGameWith(p => {
                Backend.SetUserData(p, "TokensInBag", bag);
                Backend.SetUserData(p, "CardDeck", deck);
                Backend.SetUserData(p, "CardBuild", "");
            });
        }

        [Fact]
        public void Three_identical_tokens_merge_into_the_next_level_for_the_merge_price() {
            string player = StartWithBag("POWER,0;MIGHT,0;POWER,0;POWER,0;");
            Send("TokenMergeScreen", "Show");
            Send("TokenMergeScreen", "ChooseInputTokens");
            Send("TokenSelectionScreen", "Pick", 0);
            Assert.Equal("50", Screen<TokenMergeScreen>().mergePriceText.text);

            Tap("TokenMergeButton");

            Assert.Equal(4950, Balance(player, "DU"));
            Assert.Equal("MIGHT,0;POWER,1;", Bag(player));
            Assert.Equal(TokenDefinition.FromData("POWER", 1), PlayerTokens.Instance.TokensInBag.Last());
        }

        [Fact]
        public void Two_identical_tokens_do_not_merge() {
            string player = StartWithBag("POWER,0;POWER,0;");
            Send("TokenMergeScreen", "Show");
            Send("TokenMergeScreen", "ChooseInputTokens");
            Send("TokenSelectionScreen", "Pick", 0);
            Assert.False(Screen<TokenMergeScreen>().mergeButton.activeSelf);

            Tap("TokenMergeButton");

            Assert.Equal(5000, Balance(player, "DU"));
            Assert.Equal("POWER,0;POWER,0;", Bag(player));
        }

        // ---- imbue and remove tokens ----

        static void ChooseForImbue(string card) {
            Send("CardImbueScreen", "Show");
            Send("ImbueCardSlot", "Tapped");
            Send(card, "Tapped");
            Send("ImbueTokenSlot", "Tapped");
            Send("TokenSelectionScreen", "Pick", 0);
        }

        [Fact]
        public void A_token_imbued_into_a_card_and_removed_again_moves_between_the_bag_and_the_card() {
            string player = StartWithBag("POWER,0;", "RAT,0,;");
            ChooseForImbue("RAT_0");
            Assert.Equal("50", Screen<CardImbueScreen>().imbuePriceText.text);

            Tap("ImbueButton");

            Assert.Equal(4950, Balance(player, "DU"));
            Assert.Equal("RAT,0,POWER@0;", Deck(player));
            Assert.Equal("", Bag(player));
            Assert.Empty(PlayerTokens.Instance.TokensInBag);

            Send("CardImbueScreen", "RemoveTokensTapped");
            Assert.Equal(I2.Loc.ScriptLocalization.MM_Imbue.ReallyRemoveAllTokens, ImmortalUI.Instance.confirmationScreen.questionText.text);
            Send("ConfirmationScreen", "Yes");

            Assert.Equal(4900, Balance(player, "DU"));
            Assert.Equal("RAT,0,;", Deck(player));
            Assert.Equal("POWER,0;", Bag(player));
            Assert.Equal(CardDefinition.FromData("RAT", 0), Assert.Single(PlayerCards.Instance.CardDeck));
        }

        [Fact]
        public void A_card_with_no_free_token_slot_offers_no_imbue() {
            string player = StartWithBag("MIGHT,0;", "RAT,0,POWER@0;");
            ChooseForImbue("RAT_0");

            Assert.False(Screen<CardImbueScreen>().imbueGO.activeSelf);
            Assert.True(Screen<CardImbueScreen>().removeGO.activeSelf);
            Tap("ImbueButton");
            Assert.Equal("RAT,0,POWER@0;", Deck(player));
            Assert.Equal("MIGHT,0;", Bag(player));
        }

        [Fact]
        public void An_imbue_without_enough_dust_opens_the_stuff_shop() {
            string player = StartGameWith(p => {
                Backend.SetUserData(p, "CardDeck", "RAT,0,;");
                Backend.SetUserData(p, "CardBuild", "");
                Backend.SetUserData(p, "TokensInBag", "POWER,0;");
                Backend.SetBalance(p, "DU", 49);
            });
            ChooseForImbue("RAT_0");
            Send("CardImbueScreen", "ImbueTokensTapped");

            Assert.True(StuffShopShown());
            Assert.Equal("RAT,0,;", Deck(player));
            Assert.Equal("POWER,0;", Bag(player));
        }

        // ---- deck build ----

        [Fact]
        public void Cards_put_in_the_builds_unlocked_slots_are_saved_when_the_screen_closes() {
            string player = StartGameWith(p => {
                Backend.SetUserData(p, "CardDeck", "RAT,0,;OGRE,0,;");
                Backend.SetUserData(p, "CardBuild", "");
                Backend.SetUserData(p, "PlayerLevel", "5");
            });
            Send("CardBuildScreen", "Show");
            CardBuildSlot[] slots = Screen<CardBuildScreen>().slots;
            Assert.True(slots[4].button.interactable);
            Assert.False(slots[5].button.interactable);
            Assert.True(slots[5].lockedGO.activeSelf);

            Tap("CardBuildSlot6");
            Assert.False(ImmortalUI.Instance.cardSelectionScreen.panel.activeSelf);
            Tap("CardBuildSlot1");
            Send("OGRE_0", "Tapped");
            Send("CardBuildScreen", "EnableEditSlots");
            Send("CardBuildSlot1", "EditCardTapped");
            Send("RAT_0", "Tapped");
            Assert.Equal("", Backend.GetUserData(player, "CardBuild"));
            Send("CardBuildScreen", "Hide");

            Assert.Equal("RAT,0,;", Backend.GetUserData(player, "CardBuild"));
            Assert.Equal("OGRE,0,;", Deck(player));
            Assert.Equal(CardDefinition.FromData("RAT", 0), Assert.Single(PlayerCards.Instance.CardBuild));
        }

        // ---- descriptions ----

        [Fact]
        public void A_card_face_and_a_token_face_show_their_descriptions() {
            StartGameWith(p => {
                Backend.SetUserData(p, "CardBuild", "RAT,0,POWER@0;");
                Backend.SetUserData(p, "TokensInBag", "MIGHT,1;MIGHT,1;");
            });
            Send("CardBuildScreen", "Show");
            Send("MMManager/MMGui/CardBuildScreen/panel/CardBuildSlot1/unlockedGO/filledGO/cardHolder/Card(Clone)", "ShowDescription");
            CardDescriptionScreen card = ImmortalUI.Instance.cardDescriptionScreen;
            CardsRow rat0 = Cards.Instance.GetRow(Cards.rowIds.RAT_0), rat1 = Cards.Instance.GetRow(Cards.rowIds.RAT_1);
            Assert.True(card.panel.activeSelf);
            Assert.Equal("0", card.lvlText.text);
            Assert.Equal("" + (rat0._Damage + 1), card.dmgText.text);

            Send("CardDescriptionScreen", "ListUp");
            Assert.Equal("1", card.lvlText.text);
            Assert.Equal("" + (rat1._Damage + 1), card.dmgText.text);

            Send("TokenMergeScreen", "Show");
            Send("TokenMergeScreen", "ChooseInputTokens");
            Send("TokenSelectionScreen", "Pick", 0);
            Send("MMManager/MMGui/TokenMergeScreen/panel/TokenInput1/tokenHolder/Token(Clone)", "ShowDescription");
            TokenDescriptionScreen token = ImmortalUI.Instance.tokenDescriptionScreen;
            Assert.True(token.panel.activeSelf);
            Assert.Equal("1", token.lvlText.text);
        }

        // ---- backpack ----

        [Fact]
        public void Backpack_items_are_consumed_on_the_backend_and_grant_their_gems_gold_or_card() {
            string gems = null, gold = null, card = null;
            string player = StartGameWith(p => {
                Backend.SetBalance(p, "VP", 300);
                gems = Backend.GiveItem(p, "gems_pack", "InAppGems;100", 2);
                gold = Backend.GiveItem(p, "gold_pack", "Gold;500", 1);
                card = Backend.GiveItem(p, "rare_card", "RandomCard;rare", 1);
            });
            Send("BackpackScreen", "Show");

            Send(gems, "Claim");
            Assert.Equal(610, Balance(player, "GE"));
            Assert.Equal(1, Backend.GetItems(player).Single(i => i.ItemInstanceId == gems).RemainingUses);

            Send(gold, "Claim");
            Assert.Equal(10500, Balance(player, "GO"));

            Send(card, "Claim");
            CardDefinition drawn = Assert.Single(PlayerCards.Instance.CardDeck);
            Assert.Equal(CARD_RARITY.RARE, CardDefinition.GetCardRarity(drawn));
            Assert.Equal(CardSerializer.SerializeCards(PlayerCards.Instance.CardDeck), Deck(player));

            Assert.Equal(gems, Assert.Single(Backend.GetItems(player)).ItemInstanceId);
            Assert.NotNull(GameObject.Find(gems));
            Assert.Null(GameObject.Find(gold));
        }

        [Fact]
        public void A_redeemed_codes_gems_are_paid_through_the_backpack() {
            string player = StartGame();
            Send("CodeRedeemerPanel", "Show");
            Send("codeInput", "set_text", "WELCOME");
            Send("CodeRedeemerPanel", "RedeemTapped");

            Assert.Equal(600, Balance(player, "GE"));
        }

        // ---- VIP and profile ----

        [Fact]
        public void The_VIP_level_follows_the_VIP_points_on_the_rank_icon_and_the_VIP_screen() {
            StartGameWith(p => Backend.SetBalance(p, "VP", 350));
            RankIcon rank = Screen<RankIcon>();
            Assert.Equal(new[] { "VIP2" }, rank.rankIcons.Where(icon => icon.activeSelf).Select(icon => icon.name));

            Send("VIPScreen", "Show");
            VIPScreen vip = Screen<VIPScreen>();
            Assert.Equal("VIP 2", vip.currentVIPText.text);
            Assert.Equal(300, vip.vipProgressBar.valueMin);
            Assert.Equal(600, vip.vipProgressBar.valueMax);
            Assert.Equal(350, vip.vipProgressBar.valueCurrent);
            Assert.Equal("VIP 3", vip.vipDescTitle.text);
            Assert.Equal(new[] { "VIP_desc_3" }, vip.vipDescriptions.Where(d => d.activeSelf).Select(d => d.name));
            for (int i = 0; i < 10; i++) Tap("nextVIPLevelDescriptionButton");
            Assert.Equal("VIP 10", vip.vipDescTitle.text);

            BrivaVia.Lantelin.Currency.VIP.AddCurrency(250);
            Headless.Settle();
            Assert.Equal(new[] { "VIP3" }, rank.rankIcons.Where(icon => icon.activeSelf).Select(icon => icon.name));
        }

        [Fact]
        public void The_profile_saves_the_name_and_the_gender_and_sends_a_bug_report() {
            string player = StartGame();
            Send("PlayerProfile", "Show");
            Send("PlayerProfile", "SubmitName", "Alice");
            Send("PlayerProfile", "GenderToggleTapped");
            Send("PlayerProfile", "OpenBugReport");

            PlayerProfile profile = Screen<PlayerProfile>();
            Assert.Equal("Alice", profile.playerNameText.text);
            Assert.True(profile.genderToggle.ladyGO.activeSelf);
            Assert.False(profile.genderToggle.lordGO.activeSelf);
            Assert.True(profile.bugReportSendPanel.activeSelf);
            Assert.Equal("False", Backend.GetUserData(player, "IsLord"));

            Headless.Reset();
            StartGame();
            Assert.Equal("Alice", PlayFabMaster.Instance.PlayerName);
            Assert.False(PlayFabMaster.Instance.IsLord);
        }

        [Fact]
        public void A_name_edit_closed_without_submitting_leaves_the_name_shown_when_the_profile_opens_again() {
            StartGame();
            Send("PlayerProfile", "Show");
            Send("PlayerProfile", "EnableNameInput");
            Send("PlayerProfile", "Hide");
            PlayFabMaster.Instance.UpdatePlayerName("Alice");
            Headless.Settle();
            Send("PlayerProfile", "Show");

            PlayerProfile profile = Screen<PlayerProfile>();
            Assert.True(profile.playerNameText.gameObject.activeInHierarchy);
            Assert.Equal("Alice", profile.playerNameText.text);
            Assert.False(profile.nameInput.gameObject.activeSelf);
        }
    }
}
