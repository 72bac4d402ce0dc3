/*
 * Drives the main menu through MainMenuTest's start helpers and checks what the player sees and
 * what the backend stores. The checks cover badges and closed menu buttons, the daily reset on a
 * new game day, achievement and code claims, the rate-me reward, news, the world log, energy
 * labels, the Facebook prompt, the chat button, custom data, the splash and title feature
 * switches. Most tests start, write user or title data straight into the backend and then Restart,
 * so the next login reads that data. RestartNextDay moves the server clock past the game day.
 * Results are read through GameObject lookups and the backend's stored strings and balances.
 */
using System.IO;
using System.Linq;
using BrivaVia;
using PlayFab.StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests {
    // Jobs 3, 23, 24, 27, 31-33 and 36-39 through the start.
    public class MainMenuExtrasTests : MainMenuTest {
        /// <summary>
        /// Hierarchy prefix of the menu panels. GameObject.Find reads the slashes as a path from a
        /// root object.
        /// </summary>
        const string Menu = "MMManager/MMGui/";

        /// <summary>
        /// A badge counts as on when its Exclamation model is active itself. activeSelf ignores
        /// whether a parent is active.
        /// </summary>
        static bool Badge(string menu) {
            return GameObject.Find(menu).GetComponent<Exclamation>().model.activeSelf;
        }

        [Fact]
        public void Badges_follow_the_players_state_and_a_cheater_finds_casino_and_bazaar_closed() {
            Start();
            Assert.True(Badge("LoginRewardMenu"));   // the first game day turned the login reward on
            Assert.True(Badge("SignInMenu"));        // day 1 unclaimed
            Assert.True(Badge("CasinoMenu"));        // the title's 3 free spins
            Assert.False(Badge("AchievementsMenu"));
            Assert.False(Badge("DailyQuestsMenu"));
            Assert.False(Badge("DeckMenu"));         // the starting build fills the slots of level 1
            Assert.True(Find<MenuButton>("CasinoMenu").button.interactable);

            // Zero free spins plus a soft ban must turn the casino badge off and close both casino
            // and bazaar, while sign-in stays open.
            Backend.SetBalance(player, "FS", 0);
            Backend.SetUserReadOnlyData(player, "SoftBan", "True");
            Restart();
            Assert.False(Badge("CasinoMenu"));
            Assert.False(Find<MenuButton>("CasinoMenu").button.interactable);
            Assert.False(Find<MenuButton>("BazaarMenu").button.interactable);
            Assert.True(Find<MenuButton>("SignInMenu").button.interactable);
            // Tapping the closed casino button must not open its screen.
            Tap("CasinoMenu");
            Assert.False(Shown(Menu + "CasinoScreen/panel"));

            // The bazaar must still be closed after the menu is built again by leaving the scene
            // and coming back.
            SceneManager.LoadScene("SinglePlayer");
            Headless.Settle();
            SceneManager.LoadScene("Main");
            Headless.Settle();
            Assert.False(Find<MenuButton>("BazaarMenu").button.interactable);
        }

        [Fact]
        public void A_new_game_day_turns_the_daily_things_back_on_and_shows_the_new_day_panel() {
            Start();
            Assert.Equal("True", Data("LoginRewardEnabled"));
            // Every daily field is set to a used-up state. A restart on the same day must keep
            // each of them, and only the next day's restart may reset them.
            Backend.SetUserData(player, "LoginRewardEnabled", "False");
            Backend.SetUserData(player, "GenerateNewBazaarDeals", "False");
            Backend.SetUserData(player, "BazaarDealIDs", "3;3;3;3;3;3;3;3");
            Backend.SetUserData(player, "BazaarDealSoldOuts", "True;False;False;False;False;False;False;False");
            Backend.SetUserData(player, "AdSpinEnabled", "False");
            Backend.SetUserData(player, "SpinsSpinned", "4");
            Backend.SetUserData(player, "SignUp_DailyRewardPath_lastRewardClaimed", "0");
            Backend.SetUserData(player, "Stats_GemsSpent_daily", "30");
            Backend.SetUserData(player, "Stats_GemsSpent_overall", "30");

            // Same day: the disabled reward and the stored deals survive, and the new-day panel
            // does not show.
            Restart();
            Assert.False(PlayFabMaster.Instance.LoginRewardEnabled);
            Assert.False(Shown("ImmortalUI/NewDayPanel/panel"));
            Assert.Equal("3;3;3;3;3;3;3;3", Data("BazaarDealIDs"));

            // Six hours later the daily gem stat goes from 30 to 0 while the overall one keeps 30.
            // Spins go back to 0 at a price of 10 gems, and the deals are rebuilt with none sold
            // out.
            RestartNextDay();
            Assert.True(Shown("ImmortalUI/NewDayPanel/panel"));
            Assert.True(PlayFabMaster.Instance.LoginRewardEnabled);
            Assert.True(PlayFabMaster.Instance.AdSpinEnabled);
            Assert.Equal(10, (int)PlayFabMaster.Instance.SpinPriceGems);
            Assert.Equal("True", Data("LoginRewardEnabled"));
            Assert.Equal("False", Data("GenerateNewBazaarDeals"));
            Assert.NotEqual("3", Data("BazaarDealIDs").Split(';')[0]);  // new deals, the first for a video
            Assert.DoesNotContain("True", Data("BazaarDealSoldOuts"));
            Assert.Equal("True", Data("AdSpinEnabled"));
            Assert.Equal("0", Data("SpinsSpinned"));
            Assert.Equal("1", Data("SignUp_DailyRewardPath_currentReward"));
            Assert.Equal("0", Data("Stats_GemsSpent_daily"));
            Assert.Equal("30", Data("Stats_GemsSpent_overall"));

            // Tapping the new-day panel closes it.
            Send("ImmortalUI/NewDayPanel", "Tapped");
            Assert.False(Shown("ImmortalUI/NewDayPanel/panel"));
        }

        [Fact]
        public void A_completed_achievement_shows_its_badge_and_its_claim_pays_once() {
            Start();
            // Twelve battles won completes the first battles-won tier, so the badge shows after
            // the restart.
            Backend.SetUserData(player, "Stats_BattlesWon_overall", "12");
            Restart();
            Assert.True(Badge("AchievementsMenu"));
            int gems = Balance("GE");

            // The second claim of the same tier must pay nothing. Gems rise by 10 once, and the
            // stored record becomes "1;False".
            Send("BattlesWonAchievement", "Claim");
            Send("BattlesWonAchievement", "Claim");
            Assert.Equal(gems + 10, Balance("GE"));
            Assert.Equal("1;False", Data("Achievement_BattlesWonAchievement_compressed"));
            // Showing the main screen again refreshes the badge before it is read.
            Object.FindObjectOfType<MainScreen>().Show();
            Assert.False(Badge("AchievementsMenu"));  // the next tier asks for 50
        }

        [Fact]
        public void Daily_quests_badge_shows_while_a_daily_stat_reached_its_goal_today() {
            Start();
            // Three daily battles meet a daily goal. The next day clears daily stats, so the badge
            // goes off.
            Backend.SetUserData(player, "Stats_BattlesWon_daily", "3");
            Restart();
            Assert.True(Badge("DailyQuestsMenu"));

            RestartNextDay();
            Assert.False(Badge("DailyQuestsMenu"));
        }

        [Fact]
        public void A_code_already_redeemed_or_unknown_is_refused_with_its_reason() {
            Start();
            // Code version 1 is marked as redeemed, and the test expects WELCOME to match it.
            Backend.SetUserData(player, "Lantelin_CodeRedeemer_redeemedCodeVersions", "1;");
            Restart();
            int gems = Balance("GE");
            Send("CodeRedeemerPanel", "Show");

            Send("codeInput", "set_text", "WELCOME");
            // While offline the redeemed list cannot be fetched, and the panel shows that reason
            // instead of a result.
            Backend.Offline = true;
            Send("CodeRedeemerPanel", "RedeemTapped");
            Text result = Find<Text>(Menu + "CodeRedeemerPanel/panel/redeeemResultGO/redeeemResultText");
            Assert.Equal("Unable to fetch 'Redeemed code versions'", result.text);

            Backend.Offline = false;
            Send("CodeRedeemerPanel", "RedeemTapped");
            Assert.Equal("Code already redeemed", result.text);

            // An unknown code is refused too. Across all three attempts the gem balance stays the
            // same.
            Send("codeInput", "set_text", "NOPE");
            Send("CodeRedeemerPanel", "RedeemTapped");
            Assert.Equal("Not a valid code", result.text);
            Assert.Equal(gems, Balance("GE"));
        }

        [Fact]
        public void Rate_me_pays_its_gems_once_rated_and_an_excited_player_is_asked() {
            Start();
            Assert.False(Shown(Menu + "RateMePanel/panel"));
            int gems = Balance("GE");
            // Before the panel shows, the rate-me button pays nothing.
            Tap("RateMeButton");
            Assert.Equal(gems, Balance("GE"));
            // The excitement flag in PlayerPrefs makes the next start show the panel.
            PlayerPrefs.SetInt("excitementRateMe", 1);
            Restart();
            Assert.True(Shown(Menu + "RateMePanel/panel"));

            // Two taps pay 50 gems once, close the panel and save AlreadyRated. After that the
            // same flag no longer shows the panel.
            Tap("RateMeButton");
            Tap("RateMeButton");
            Assert.Equal(gems + 50, Balance("GE"));
            Assert.False(Shown(Menu + "RateMePanel/panel"));
            Assert.Equal("True", Data("Lantelin_RateMe_AlreadyRated"));

            PlayerPrefs.SetInt("excitementRateMe", 1);
            Restart();
            Assert.False(Shown(Menu + "RateMePanel/panel"));
        }

        [Fact]
        public void News_show_once_a_session() {
            Start();
            Assert.Equal("Welcome, warlord", Find<Text>(Menu + "NewsPanel/newsPanel/subjectText").text);
            // After the news is hidden, loading the main scene again in the same session must not
            // show it.
            Send("NewsPanel", "Hide");

            SceneManager.LoadScene(GameStart.MainScene);
            Headless.Settle();
            Assert.False(Shown(Menu + "NewsPanel/newsPanel"));
        }

        [Fact]
        public void The_world_log_shows_the_titles_log() {
            GameStart.Boot();
            // Entries are split at ';' and each one is split at its first comma into id and text,
            // so "Rat 0, level 1" keeps its comma. The full view adds each text with a newline, so
            // p2's empty text becomes the blank line between Ann and Bob. The one-line view shows
            // the first entry.
            Backend.SetTitleData("WorldLog", "p1,Ann drew Rat 0, level 1;p2,;p3,Bob finished quest 1;");
            Headless.Settle();
            Assert.Equal("Ann drew Rat 0, level 1", Find<Text>(Menu + "MainScreen/WorldLoggerDisplayer/oneLineGO/oneLineLog").text);

            Send("WorldLoggerDisplayer", "ShowMore");
            Assert.Equal("Ann drew Rat 0, level 1\n\nBob finished quest 1\n", Find<Text>(Menu + "MainScreen/WorldLoggerDisplayer/allLinesGO/allLinesLog").text);
        }

        [Fact]
        public void Energy_labels_show_the_local_energy() {
            Start();
            Assert.Equal("5/5", Find<Text>(Menu + "MainScreen/EnergyLabel/text").text);
            Assert.Equal("MAX", Find<Text>(Menu + "MainScreen/EnergyTimeLabel/text").text);

            // Taking 2 of 5 food gives "3/5" once a little over a second has run. Below full, the
            // timer no longer reads MAX.
            Lantelin.Energy.Food.CurrentAmount -= 2;
            Headless.Run(1.1f);
            Assert.Equal("3/5", Find<Text>(Menu + "MainScreen/EnergyLabel/text").text);
            Assert.NotEqual("MAX", Find<Text>(Menu + "MainScreen/EnergyTimeLabel/text").text);
        }

        [Fact]
        public void The_link_Facebook_prompt_shows_until_the_account_is_linked() {
            Start();
            Assert.True(Shown(Menu + "MainScreen/linkFacebookGO"));
            // The linked flag, saved as the string "true", hides the prompt after a restart.
            Backend.SetUserData(player, "Lantelin_LinkerFacebook_linked", "true");
            Restart();
            Assert.False(Shown(Menu + "MainScreen/linkFacebookGO"));
        }

        [Fact]
        public void The_social_button_connects_the_chat_and_then_opens_the_social_scene() {
            Start();
            Assert.True(Shown(Menu + "MainScreen/MMSocialButton/notConnectedGO"));

            // The first tap only connects the chat. The second loads the social scene, which
            // leaves no MMManager while the chat manager lives on.
            Send("MMSocialButton", "Tapped");
            Assert.True(ChatClientPhotonManager.Instance.Initialized);
            Assert.False(Shown(Menu + "MainScreen/MMSocialButton/notConnectedGO"));

            Send("MMSocialButton", "Tapped");
            Assert.Null(MMManager.Instance);
            Assert.NotNull(ChatClientPhotonManager.Instance);
        }

        [Fact]
        public void Messages_and_custom_data_come_from_the_games_data_files() {
            Start();
            Assert.Equal(new[] { "hello" }, Find<CustomData>("CustomData").Data.custom_strings);

            // Console output is captured to read what the message receiver prints. The finally
            // restores the console even when an assertion throws.
            StringWriter printed = new StringWriter();
            TextWriter console = System.Console.Out;
            System.Console.SetOut(printed);
            try {
                // Offline the check prints no message. Back online it prints both messages, joined
                // by a newline.
                Backend.Offline = true;
                Send("MessageReceiver", "CheckNewMessages");
                Assert.DoesNotContain("Welcome, warlord", printed.ToString());
                Backend.Offline = false;
                Send("MessageReceiver", "CheckNewMessages");
            } finally { System.Console.SetOut(console); }
            Assert.Contains("Welcome, warlord\nThe arena season S1 has begun.", printed.ToString());
        }

        [Fact]
        public void Custom_data_without_one_of_its_lists_is_not_taken_and_its_loading_ends() {
            GameStart.Boot();
            CustomData custom = Find<CustomData>("CustomData");
            string file = Path.Combine(Application.persistentDataPath, "customData.json");
            Directory.CreateDirectory(Application.persistentDataPath);
            // This file has bools, ints and floats but no strings list. Loading must still end
            // with LoadingCustomData false, and it must leave no ready flag and no data.
            File.WriteAllText(file, "{\"customBools\":[true],\"customInts\":[1],\"customFloats\":[1.5]}");
            // The URL is set after Boot but before Settle, so the load that runs while settling
            // reads this file.
            custom.customDataUrl = "file://" + file;
            Headless.Settle();
            Assert.False(custom.LoadingCustomData);
            Assert.False(custom.IsReady);
            Assert.Null(custom.Data);
        }

        [Fact]
        public void The_splash_shows_its_image_for_the_splash_time() {
            GameStart.Boot();
            // At 0.5 s the splash texture shows with its fader enabled. By 1.5 s the fader's alpha
            // is 0, and by 2.5 s the splash object is gone.
            Headless.Run(0.5f);
            SplashDisplayer splash = Find<SplashDisplayer>("Splash");
            Assert.Equal("splash", splash.meshRenderer.material.mainTexture.name);
            GUITexture fader = splash.GetComponent<GUITexture>();
            Assert.True(fader.enabled);

            Headless.Run(1f);
            Assert.Equal(0f, fader.color.a);
            Headless.Run(1f);
            Assert.False(Shown("Splash"));
        }

        [Fact]
        public void A_feature_the_title_switches_off_has_its_menu_button_closed() {
            Start();
            // The title switches off only the casino and the bounty hunter, so the bazaar stays
            // open. The bounty hunter button lives in the SinglePlayer scene, so that scene is
            // loaded to check it.
            Backend.SetTitleData("CasinoEnabled", "false");
            Backend.SetTitleData("BountyHunterEnabled", "false");
            Restart();
            Assert.False(Find<MenuButton>("CasinoMenu").button.interactable);
            Assert.True(Find<MenuButton>("BazaarMenu").button.interactable);

            SceneManager.LoadScene("SinglePlayer");
            Headless.Settle();
            Assert.False(Find<MenuButton>("BountyHunterMenu").button.interactable);
        }
    }
}
