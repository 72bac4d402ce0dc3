using UnityEngine;

namespace BrivaVia {
    /// <summary>
    /// Scene holder that groups the time checkers, reached through Lantelin.NextTimeChecker.
    /// </summary>
    public class NextTimeChecker : MonoBehaviour {
        public NextGameDayChecker_Hours SignUp_RewardPath_Hours;
        public NextGameDayChecker_Hours Quests_Hours;
        /// <summary>
        /// Registered as a login participant in Lantelin.PreLogin.
        /// </summary>
        public NextGameDayPlayFabChecker_Hours GameDayClock;
    }
}
