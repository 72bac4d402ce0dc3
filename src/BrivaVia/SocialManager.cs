using UnityEngine;

namespace BrivaVia {
    /// <summary>
    /// Holds the social features that talk to the game's servers.
    /// </summary>
    public class SocialManager : MonoBehaviour {
        public SocialServer Server;
    }

    [System.Serializable]
    public class SocialServer {
        public CodeRedeemer CodeRedeemer;
    }
}
