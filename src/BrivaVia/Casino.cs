/*
 * Exposes the jackpot spinner set in the inspector to other code.
 */
using UnityEngine;

namespace BrivaVia {
    public class Casino : MonoBehaviour {
        public JackpotSpin Jackpot;
    }
}
