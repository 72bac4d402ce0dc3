/*
 * Splits each local day into game days of gameDayHours hours and tracks when the next one begins,
 * saving that moment under a key built from the object's name. IsNextGameDay is true once the
 * current time passes the stored boundary. SetCheckAtNow then moves the boundary to the end of the
 * current game day.
 */
using System;

using UnityEngine;

namespace BrivaVia {
    public class NextGameDayChecker_Hours : MonoBehaviour {
        private DateTime nextGameDay;

        public int gameDayHours = 8;

        private bool initialized = false;
        private void Initialize() {
            if (!initialized) {
                initialized = true;

                // A saved value loaded next overrides this default. With nothing saved, the
                // boundary is the start of the current game day, so IsNextGameDay is true at
                // first.
                nextGameDay = GetLatestGameDayStart();
                Load();
            }
        }

        public bool IsNextGameDay() {
            Initialize();

            return DateTime.Compare(DateTime.Now, nextGameDay) > 0;
        }
        public void SetCheckAtNow() {
            Initialize();

            if (DateTime.Compare(DateTime.Now, nextGameDay) > 0) {
                nextGameDay = GetLatestGameDayStart().Add(new TimeSpan(gameDayHours, 0, 0));
                Save();
            }
        }

        private DateTime GetLatestGameDayStart() {
            if (24 % gameDayHours != 0) {
                Debug.LogWarning("GameDay length (" + gameDayHours + "h) is not whole fraction of a day(24h). Game days will not be calculated properly!");
            }

            var now = DateTime.Now;
            // Integer division rounds down to a block start. With 8-hour days at 14:30, 14 / 8 =
            // 1, so the block starts at 08:00, and SetCheckAtNow sets the next boundary to 16:00.
            var latestGameDayStartHour = (now.Hour / gameDayHours) * gameDayHours;

            return new DateTime(now.Year, now.Month, now.Day, latestGameDayStartHour, 0, 0);
        }

        public int GetSecondToNextGameDay() {
            Initialize();

            // Returns 0 once the boundary has passed, rather than a negative count.
            if (DateTime.Compare(DateTime.Now, nextGameDay) > 0)
                return 0;
            else
                return (int)nextGameDay.Subtract(DateTime.Now).TotalSeconds;
        }

        private void Save() {
            Lantelin.Saver.Lantelin.Save(nextGameDay.ToBinary(), "NextGameDayChecker_Hours." + gameObject.name + ".nextGameDay");
        }

        private void Load() {
            var saveKey = "NextGameDayChecker_Hours." + gameObject.name + ".nextGameDay";

            if (Lantelin.Saver.Lantelin.Exists(saveKey)) {
                nextGameDay = DateTime.FromBinary(Lantelin.Saver.Lantelin.Load<long>(saveKey));
            }
        }
    }
}
