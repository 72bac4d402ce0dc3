using System;
using System.IO;
using UnityEngine;

namespace Game.Tests {
    // Each test starts in an empty world, with its own data folder and PlayFab backend folder.
    public abstract class GameTest : IDisposable {
        readonly string root = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));

        protected GameTest() {
            Environment.SetEnvironmentVariable("GAME_DATA_DIR", Path.Combine(root, "data"));
            Environment.SetEnvironmentVariable("PLAYFAB_STANDIN_DIR", Path.Combine(root, "backend"));
            Headless.Reset();
        }

        public void Dispose() {
            Headless.Reset();
            try { Directory.Delete(root, true); } catch (IOException) { }
        }
    }
}
