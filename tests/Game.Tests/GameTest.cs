using System;
using System.Globalization;
using System.IO;
using PlayFab.StandIn;
using UnityEngine;
using Xunit;

namespace Game.Tests {
    // Each test starts in an empty world, with its own data folder and PlayFab backend folder.
    public abstract class GameTest : IDisposable {
        readonly string root = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));

        protected GameTest() {
            Environment.SetEnvironmentVariable("GAME_DATA_DIR", Path.Combine(root, "data"));
            Environment.SetEnvironmentVariable("PLAYFAB_STANDIN_DIR", Path.Combine(root, "backend"));
            Headless.Reset();
        }

        // Starts the game through the start and answers the logged-in player's id.
        protected static string StartGame() {
            GameStart.Boot();
            Headless.Settle();
            return Backend.LoggedInPlayerId;
        }

        // The player's saved state set on the backend, then the game started again to load it.
        protected static string StartGameWith(Action<string> arrange) {
            arrange(StartGame());
            Headless.Reset();
            return StartGame();
        }

        // A player's tap, as the example's send does, then frames until no answer is pending.
        protected static void Send(string name, string method, object argument = null) {
            GameObject go = GameObject.Find(name);
            Assert.True(go != null, name + " not found");
            go.SendMessage(method, argument);
            Headless.Settle();
        }

        // A player's tap on a button, as the example's tap does: its click while it is shown and interactable.
        protected static void Tap(string name) {
            Headless.Tap(name);
            Headless.Settle();
        }

        // What the game does on a device whose locale is the given culture.
        protected static void OnDevice(string culture, Action act) {
            CultureInfo before = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo(culture);
            try { act(); } finally { CultureInfo.CurrentCulture = before; }
        }

        public void Dispose() {
            Headless.Reset();
            try { Directory.Delete(root, true); } catch (IOException) { }
        }
    }
}
