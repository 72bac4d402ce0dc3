/*
 * Remembers when a check was last recorded, saved under a key built from the object's name. It
 * answers whether the current local time is at least the next day after that check.
 */
using PlayFab.ClientModels;
using System;
using UnityEngine;

namespace BrivaVia {
    public class NextDayChecker : MonoBehaviour {
        /// <summary>
        /// With nothing saved this stays at DateTime.MinValue, so the first IsNextDay compares
        /// against the earliest possible date.
        /// </summary>
        DateTime lastCheck = DateTime.MinValue;

        private bool initialized = false;
        private void Initialize() {
            if (!initialized) {
                Load();
                initialized = true;
            }
        }

        public bool IsNextDay() {
            Initialize();
            return Lantelin.Utils.IsAtLeastNextDay(DateTime.Now, lastCheck);
        }

        public void SetCheckAtNow() {
            lastCheck = DateTime.Now;
            Save();
        }

        private void Save() {
            // Stored through ToBinary so that FromBinary in Load restores the value together with
            // its DateTime kind.
            Lantelin.Saver.Lantelin.Save(lastCheck.ToBinary(), "NextTimeChecker.Day." + gameObject.name + ".lastCheck");
        }

        private void Load() {
            var saveKey = "NextTimeChecker.Day." + gameObject.name + ".lastCheck";

            if (Lantelin.Saver.Lantelin.Exists(saveKey)) {
                lastCheck = DateTime.FromBinary(Lantelin.Saver.Lantelin.Load<long>(saveKey));
            }
        }
    }
}
