using System;
using PlayFab.StandIn;
using UnityEngine;

namespace Game.Tests {
    // A player through the start: Start logs in and loads the main menu; Send taps as the example's send does.
    public abstract class MainMenuTest : GameTest, IDisposable {
        protected string player;

        protected MainMenuTest() {
            Backend.ClockOffsetHours = 0;
        }

        void IDisposable.Dispose() {
            Backend.ClockOffsetHours = 0;
            Dispose();
        }

        protected void Start() {
            player = StartGame();
        }

        protected void Restart() {
            Headless.Reset();
            Start();
        }

        // The server clock moves past the current game day (6 hours) and the game starts again.
        protected void RestartNextDay() {
            Backend.ClockOffsetHours += 6;
            Restart();
        }

        protected static T Find<T>(string name) where T : Component {
            return GameObject.Find(name).GetComponent<T>();
        }

        protected static bool Shown(string name) {
            return GameObject.Find(name) != null;
        }

        protected int Balance(string code) {
            return Backend.GetBalance(player, code);
        }

        protected string Data(string key) {
            return Backend.GetUserData(player, key);
        }
    }
}
