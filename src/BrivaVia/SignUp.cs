/*
 * Holds the DailyRewardPath that Lantelin.PreLogin registers for user data.
 */
using UnityEngine;

namespace BrivaVia {
    public class SignUp : MonoBehaviour {
        public DailyRewardPath DailyRewardPath;
    }
}
