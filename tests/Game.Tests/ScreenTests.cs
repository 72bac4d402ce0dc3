/*
 * Tests single screen components on their own. Each test makes one component through Headless and
 * sets its fields or calls it directly. Where the component reacts over time, the test advances
 * frames or run time. It then asserts on what the player would see: whether a button can be
 * pressed, active models, colours, sprites and log entries.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests {
    public class ScreenTests : GameTest {
        /// <summary>
        /// Gives the test a public way to call TriggerExclamationTriggered, so it can raise and
        /// clear the badge whenever it needs to.
        /// </summary>
        class BadgeTrigger : AbstractExclamationTrigger {
            public void Fire(bool triggered) { TriggerExclamationTriggered(triggered); }
        }

        [Fact]
        public void MenuButton_is_interactable_only_without_a_blocking_flag() {
            var menuButton = Headless.Create<MenuButton>("MenuButton");
            menuButton.allowCheaters = false;
            Headless.Frame();
            Assert.True(menuButton.button.interactable);

            // allowCheaters is false, so Cheater alone blocks the button. Allowing cheaters then
            // leaves VIPLocked as the only blocker. Clearing it makes the button interactable
            // again even though Cheater is still true.
            menuButton.Cheater = true;
            Assert.False(menuButton.button.interactable);
            menuButton.allowCheaters = true;
            menuButton.VIPLocked = true;
            Assert.False(menuButton.button.interactable);
            menuButton.VIPLocked = false;
            Assert.True(menuButton.button.interactable);
        }

        [Fact]
        public void Exclamation_shows_a_badge_raised_before_it_started_and_follows_it() {
            var exclamation = Headless.Create<Exclamation>("Exclamation");
            var trigger = exclamation.gameObject.AddComponent<BadgeTrigger>();
            // The model is hidden and the signal fires before any frame runs. The check after
            // Frame therefore expects a signal raised before start to be picked up once the
            // component runs.
            exclamation.model.SetActive(false);
            trigger.Fire(true);

            Headless.Frame();
            Assert.True(exclamation.model.activeSelf);
            // Once the component is running, the model follows each later signal at once, without
            // another frame.
            trigger.Fire(false);
            Assert.False(exclamation.model.activeSelf);
        }

        [Fact]
        public void ConnectionError_shows_its_panel_for_a_while_then_runs_the_callback() {
            var error = Headless.Create<ConnectionError>("ConnectionError");
            bool retried = false;

            error.Show(() => retried = true);
            // The asserts bracket the switch at 2.9 and 2.9 + 0.2 = 3.1 of run time. Before it,
            // the panel is up and the callback has not run. After it, the panel is hidden and the
            // callback has run.
            Headless.Run(2.9f);
            Assert.True(error.panel.activeSelf);
            Assert.False(retried);

            Headless.Run(0.2f);
            Assert.False(error.panel.activeSelf);
            Assert.True(retried);
        }

        [Fact]
        public void ScreenFader_follows_its_curve_over_the_fade_time() {
            var fader = Headless.Create<ScreenFader>("ScreenFader");
            // The curve goes from alpha 1 at 0 to 0 at 1. Fade(2f) spreads it over two seconds, so
            // after one second the test expects alpha near 0.5.
            fader.fadeCurve = new AnimationCurve(new Keyframe(0, 1), new Keyframe(1, 0));
            Headless.Frame();
            var texture = fader.GetComponent<GUITexture>();

            fader.Fade(2f);
            Headless.Run(1f);
            Assert.InRange(texture.color.a, 0.45f, 0.55f);
            // The total run is now 2.1 seconds, past the 2-second fade, so the texture and the
            // fader itself are both expected to be switched off.
            Headless.Run(1.1f);
            Assert.False(texture.enabled);
            Assert.False(fader.enabled);
        }

        [Fact]
        public void LevelStars_colours_the_earned_stars() {
            var stars = Headless.Create<LevelStars>("LevelStars");
            stars.ShowStars(2);
            Assert.Equal(Color.white, stars.starImage2.color);
            Assert.Equal(Color.black, stars.starImage3.color);
            Assert.Equal(Color.white, stars.starOutline3.effectColor);

            // A count above three is not rejected: 7 still colours the third star white, the same
            // as three stars.
            stars.ShowStars(7);
            Assert.Equal(Color.white, stars.starImage3.color);
        }

        [Fact]
        public void RubyCart_looks_full_from_half_its_capacity() {
            var cart = Headless.Create<RubyCart>("RubyCart");
            // Two separate Sprite instances let Assert.Same tell which of the two is on the image.
            cart.emptySprite = new Sprite();
            cart.fullSprite = new Sprite();
            // With capacity 200 the switch point is 100. So 99 keeps the empty sprite and 100
            // shows the full one.
            cart.Capacity = 200;

            cart.Rubies = 99;
            Assert.Same(cart.emptySprite, cart.cartImage.sprite);
            cart.Rubies = 100;
            Assert.Same(cart.fullSprite, cart.cartImage.sprite);
        }

        [Fact]
        public void RetaliationLogger_keeps_the_newest_twenty_entries_through_serialization() {
            var logger = Headless.Create<RetaliationLogger>("RetaliationLogger");
            // Makes 21 entries, i from 0 to 20. Each gets WarlordID "id"+i and name "Lord"+i,
            // IsLord when i is even, and i*10 rubies stolen.
            for (int i = 0; i < 21; i++) logger.Add("id" + i, "Lord" + i, i % 2 == 0, false, true, i * 10, true);

            var loaded = Headless.Create<RetaliationLogger>("Loaded");
            loaded.DeserializeLog(logger.SerializeLog());

            // After the round trip through SerializeLog and DeserializeLog, 20 of the 21 entries
            // remain. The newest, i=20, comes first with 200 rubies and is a lord because 20 is
            // even. The last one kept is i=1, so i=0 is the entry dropped.
            Assert.Equal(20, loaded.logItems.Count);
            Assert.Equal("Lord20", loaded.logItems[0].WarlordName);
            Assert.Equal(200, loaded.logItems[0].RubiesStolen);
            Assert.True(loaded.logItems[0].IsLord);
            Assert.Equal("id1", loaded.logItems[19].WarlordID);
        }
    }
}
