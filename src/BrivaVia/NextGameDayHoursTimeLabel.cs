/*
 * While enabled, shows the seconds left until the next game day of the game-day clock, formatted
 * in hours and refreshed once a second. Disabling sets the flag that ends the loop, and enabling
 * again starts a fresh coroutine.
 */
using System.Collections;

using UnityEngine;
using UnityEngine.UI;

namespace BrivaVia {
    public class NextGameDayHoursTimeLabel : MonoBehaviour {
        public Text text;
        private NextGameDayPlayFabChecker_Hours gameDayToShow;

        public bool gameDayClock = true;

        bool done;

        private void OnEnable() {
            done = false;
            gameDayToShow = GetGameDayToShow();
            StartCoroutine(RefreshCoroutine());
        }

        private void OnDisable() {
            done = true;
        }

        private NextGameDayPlayFabChecker_Hours GetGameDayToShow() {
            if (gameDayClock)
                return Lantelin.NextTimeChecker.GameDayClock;
            else
                return null;
        }

        private IEnumerator RefreshCoroutine() {
            while (!done) {
                text.text = Lantelin.Utils.GetFormattedTime_Hours(gameDayToShow.GetSecondToNextGameDay());

                yield return new WaitForSeconds(1.0f);
            }
        }
    }
}
