using UnityEngine;

namespace BrivaVia {
    /// <summary>
    /// The player's PlayFab account: its login and its Facebook link.
    /// </summary>
    public class PlayFabAccount : MonoBehaviour {
        public PlayFabLogin Login;
        public PlayFabLinkerFacebook LinkerFacebook;
    }
}
