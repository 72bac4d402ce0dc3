// Stand-in for Photon Chat's ExitGames.Client.Photon.Chat.ChatClient: Connect answers the listener on a later
// frame, OnConnected when an app id is given, else OnDisconnected.
using System;

namespace ExitGames.Client.Photon.Chat {
    public interface IChatClientListener {
        void OnConnected();
        void OnDisconnected();
    }

    public class ChatClient {
        readonly IChatClientListener listener;

        public ChatClient(IChatClientListener listener) { this.listener = listener; }

        public bool Connect(string appId, string appVersion) {
            bool ok = !string.IsNullOrEmpty(appId);
            UnityEngine.Headless.Later(ok ? (Action)listener.OnConnected : listener.OnDisconnected);
            return ok;
        }
    }
}
