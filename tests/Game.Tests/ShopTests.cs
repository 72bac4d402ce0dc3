using System.Linq;
using BrivaVia;
using PlayFab.StandIn;
using Store;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests {
    // Jobs 20-23, 28 and the world log's events through the start: the bazaar, the casino, the daily sign-in, the
    // login reward and the time-limited offers.
    public class ShopTests : MainMenuTest {
        /// <summary>
        /// Eight flags separated by semicolons, one for each deal slot, with none sold.
        /// </summary>
        const string NoneSold = "False;False;False;False;False;False;False;False";

        /// <summary>
        /// Sets the deal list and marks every slot unsold. GenerateNewBazaarDeals is set to False
        /// so the next restart keeps these IDs instead of making new ones.
        /// </summary>
        void SetDeals(string ids) {
            Backend.SetUserData(player, "BazaarDealIDs", ids);
            Backend.SetUserData(player, "BazaarDealSoldOuts", NoneSold);
            Backend.SetUserData(player, "GenerateNewBazaarDeals", "False");
        }

        // What a spin can pay: the currencies it pays in and the cards and tokens held.
        int Wealth() {
            // A spin's reward can land in any of these places, so tests compare this total before
            // and after a spin.
            return new[] { "GO", "GE", "FO", "FS", "DU" }.Sum(Balance)
                + PlayerCards.Instance.CardDeck.Count + PlayerCards.Instance.CardBuild.Count + PlayerTokens.Instance.TokensInBag.Count;
        }

        [Fact]
        public void Bazaar_deals_are_made_for_the_day_and_bought_with_currency_after_confirming_or_with_a_video() {
            Start();
            // After Start the day's eight deals exist and the flag that makes new deals is already
            // cleared.
            string[] ids = Data("BazaarDealIDs").Split(';');
            Assert.Equal(8, ids.Length);
            Assert.Contains(ids[0], new[] { "1", "2" });   // the first deal is paid with a video
            Assert.Equal("False", Data("GenerateNewBazaarDeals"));

            SetDeals("1;3;4;5;3;4;4;4");
            Restart();
            Send("BazaarScreen", "Show");
            int gold = Balance("GO"), gems = Balance("GE");

            // Deal 3, in slot 1, trades 50 GE for 5000 GO. The GE balance stays unchanged until
            // Yes on the confirmation screen, and only then does the second sold-out flag flip.
            Send("Deal_GemsGold(Clone)", "SignDeal");
            Assert.True(Shown("ImmortalUI/ConfirmationScreen/panel"));
            Assert.Equal(gems, Balance("GE"));
            Send("ConfirmationScreen", "Yes");
            Assert.Equal(gems - 50, Balance("GE"));
            Assert.Equal(gold + 5000, Balance("GO"));
            Assert.Equal("False;True;False;False;False;False;False;False", Data("BazaarDealSoldOuts"));

            // Deal 1, in slot 0, pays 1000 GO with no confirmation, which brings GO to gold +
            // 6000, and it sets the first flag.
            Send("Deal_VideoGold(Clone)", "SignDeal");
            Assert.Equal(gold + 6000, Balance("GO"));
            Assert.Equal("True;True;False;False;False;False;False;False", Data("BazaarDealSoldOuts"));

            // The restart checks that the deal list and the sold-out state both come back from
            // user data.
            Restart();
            Assert.Equal("1;3;4;5;3;4;4;4", Data("BazaarDealIDs"));
            Send("BazaarScreen", "Show");
            Assert.True(Object.FindObjectsOfType<BazaarDeal>().First(d => d.DealID == 3).SoldOut);
        }

        [Fact]
        public void A_bazaar_deal_the_player_cannot_pay_stays_open_and_costs_nothing() {
            Start();
            SetDeals("1;3;4;5;3;4;4;4");
            // 20 GE is below the 50 the deal costs. So no confirmation appears, the deal stays
            // open and no flags change.
            Backend.SetBalance(player, "GE", 20);
            Restart();
            Send("BazaarScreen", "Show");

            Send("Deal_GemsGold(Clone)", "SignDeal");
            Assert.False(Shown("ImmortalUI/ConfirmationScreen/panel"));
            Assert.False(Find<BazaarDeal>("Deal_GemsGold(Clone)").SoldOut);
            Assert.Equal(20, Balance("GE"));
            Assert.Equal(NoneSold, Data("BazaarDealSoldOuts"));
        }

        [Fact]
        public void A_player_with_100_to_150_gems_gets_the_special_dealers_deal_once() {
            Start();
            // 120 GE is in the 100–150 band, and the flag forces new deals on restart. Deal 8 is
            // expected in slot 1 and nowhere else.
            Backend.SetBalance(player, "GE", 120);
            Backend.SetUserData(player, "GenerateNewBazaarDeals", "True");
            Restart();
            string[] ids = Data("BazaarDealIDs").Split(';');
            Assert.Equal("8", ids[1]);
            Assert.Single(ids.Where(id => id == "8"));
        }

        [Fact]
        public void Casino_spins_for_a_free_spin_then_a_video_then_gems_at_a_rising_price_and_pays_the_reward() {
            Start();
            Tap("CasinoMenu");
            int wealth = Wealth();
            Tap("SpinButton");
            Assert.NotNull(Find<Spin>("Spin").SpinnedReward);
            Assert.True(Wealth() > wealth - 1);          // a free spin paid, the reward came in

            // With FS at 0 the button shows the ad option. A spin through it sets AdSpinEnabled to
            // False and adds to the total.
            Backend.SetBalance(player, "FS", 0);
            Restart();
            Send("CasinoScreen", "Show");
            Assert.True(Shown("MMManager/MMGui/CasinoScreen/panel/SpinButton/adSpinGO"));
            wealth = Wealth();
            Send("CasinoScreen", "SpinTapped");
            Assert.Equal("False", Data("AdSpinEnabled"));
            Assert.True(Wealth() > wealth);

            // With the ad spin used, this spin costs GE at a first price of 10. SpinsSpinned
            // becomes 1 and the next price rises to 20. The 10 spent is added to the daily stat,
            // and the total may drop by the 10 at most.
            Backend.SetBalance(player, "FS", 0);
            Restart();
            Send("CasinoScreen", "Show");
            wealth = Wealth();
            Assert.Equal("10", Find<Text>("MMManager/MMGui/CasinoScreen/panel/SpinButton/gemsSpinGO/gemsPriceText").text);
            Send("CasinoScreen", "SpinTapped");
            Assert.Equal("1", Data("SpinsSpinned"));
            Assert.True(Wealth() > wealth - 10);
            Assert.Equal(20, (int)PlayFabMaster.Instance.SpinPriceGems);
            Assert.Equal("10", Data("Stats_GemsSpent_daily"));
        }

        [Fact]
        public void A_player_without_free_spins_ad_spin_or_gems_for_a_spin_is_sent_to_the_stuff_shop() {
            Start();
            // FS is 0, 5 GE is below the price of 10 and the ad spin is off. The tap should open
            // the stuff shop and leave the reward, the balance and the counter untouched.
            Backend.SetBalance(player, "FS", 0);
            Backend.SetBalance(player, "GE", 5);
            Backend.SetUserData(player, "AdSpinEnabled", "False");
            Restart();
            Send("CasinoScreen", "Show");

            Send("CasinoScreen", "SpinTapped");
            Assert.True(Shown("ImmortalUI/StuffShopScreen/panel"));
            Assert.Null(Find<Spin>("Spin").SpinnedReward);
            Assert.Equal(5, Balance("GE"));
            Assert.Equal("0", Data("SpinsSpinned"));
        }

        [Fact]
        public void Daily_sign_in_pays_todays_reward_once_and_the_next_one_on_the_next_game_day() {
            Start();
            Tap("SignInMenu");
            Assert.True(Find<SignInReward>("Day1").button.interactable);
            Assert.False(Find<SignInReward>("Day2").button.interactable);
            int gold = Balance("GO"), gems = Balance("GE");

            // Tapping Day2 early and Day1 twice pays only once: 1000 GO and no GE. The claimed
            // index is stored counting from 0, so Day1 is "0".
            Tap("Day2");
            Tap("Day1");
            Tap("Day1");
            Assert.False(Find<SignInReward>("Day1").button.interactable);
            Assert.Equal(gold + 1000, Balance("GO"));
            Assert.Equal(gems, Balance("GE"));
            Assert.Equal("0", Data("SignUp_DailyRewardPath_lastRewardClaimed"));

            // On the next game day the screen shows day 2, and Day2 pays 20 GE and stores index 1.
            RestartNextDay();
            Tap("SignInMenu");
            Assert.Equal("2", Find<Text>("MMManager/MMGui/SignInScreen/panel/dayText").text);
            Tap("Day2");
            Assert.Equal(gems + 20, Balance("GE"));
            Assert.Equal("1", Data("SignUp_DailyRewardPath_lastRewardClaimed"));
        }

        [Fact]
        public void The_login_reward_pays_its_gems_once_a_game_day() {
            Start();
            Button button = Find<LoginRewardButton>("LoginRewardButton").button;
            Assert.True(button.interactable);
            int gems = Balance("GE");

            // Two taps pay 10 GE only once. Because the disabled state is kept in
            // LoginRewardEnabled, a plain restart leaves the button disabled until the next game
            // day.
            Tap("LoginRewardButton");
            Tap("LoginRewardButton");
            Assert.Equal(gems + 10, Balance("GE"));
            Assert.Equal("False", Data("LoginRewardEnabled"));
            Assert.False(button.interactable);

            Restart();
            Assert.False(Find<LoginRewardButton>("LoginRewardButton").button.interactable);
            RestartNextDay();
            Assert.True(Find<LoginRewardButton>("LoginRewardButton").button.interactable);
        }

        [Fact]
        public void The_sale_offer_is_offered_once_and_only_a_paid_purchase_grants_its_gems() {
            Start();
            // On the first start the offer opens by itself and is marked as offered. It is listed
            // in TimeLimitedOfferIDs with a trailing semicolon.
            Assert.True(Shown("MMManager/MMGui/OffersManager/OfferSale90/panel"));
            Assert.Equal("True", Data("OfferOffered_Sale90"));
            Assert.Equal("OfferSale90;", Data("TimeLimitedOfferIDs"));
            int gems = Balance("GE");

            // Until StoreBilling.AnswerPaid is set, a buy grants nothing. With it set, the buy
            // grants 1000 GE.
            Send("OfferSale90BuyButton", "BuyTapped");
            Assert.Equal(gems, Balance("GE"));

            StoreBilling.AnswerPaid = true;
            Send("OfferSale90BuyButton", "BuyTapped");
            Assert.Equal(gems + 1000, Balance("GE"));

            // After a restart the offer no longer opens by itself, but the main screen's offer
            // button can still open it.
            Restart();
            Assert.False(Shown("MMManager/MMGui/OffersManager/OfferSale90/panel"));
            Assert.True(Shown("MMManager/MMGui/MainScreen/MMOfferButton/model"));
            Send("MMOfferButton", "Tapped");
            Assert.True(Shown("MMManager/MMGui/OffersManager/OfferSale90/panel"));
        }

        [Fact]
        public void A_card_bought_in_the_bazaar_goes_into_the_world_log() {
            Start();
            SetDeals("1;5;4;4;4;4;4;4");
            Restart();
            int cards = PlayerCards.Instance.CardDeck.Count;
            Send("BazaarScreen", "Show");
            // Buying the card deal and confirming adds one card to the deck. After the restart,
            // the one-line world log display is expected to show the bazaar entry.
            Send("Deal_GemsCard(Clone)", "SignDeal");
            Send("ConfirmationScreen", "Yes");

            Assert.Equal(cards + 1, PlayerCards.Instance.CardDeck.Count);
            Restart();
            Assert.Contains("got from the bazaar", Find<Text>("MMManager/MMGui/MainScreen/WorldLoggerDisplayer/oneLineGO/oneLineLog").text);
        }
    }
}
