/*
 * Does for minutes what NextHourChecker does for hours. SetCheckAtNow stores the local time as a
 * ToBinary long under a tag built from the object's name. IsNextMinute loads that stamp once and
 * then asks LantelinUtils.IsAtLeastNextMinute whether now has reached the next minute. Until a
 * stamp is saved, lastCheck stays MinValue.
 */
using System;
using UnityEngine;

namespace BrivaVia {
    public class NextMinuteChecker : MonoBehaviour {
        bool initialized = false;
        DateTime lastCheck = DateTime.MinValue;

        private void Initialize() {
            if(!initialized) {
                Load();
                initialized = true;
            }
        }

        public bool IsNextMinute() {
            Initialize();
            return Lantelin.Utils.IsAtLeastNextMinute(DateTime.Now, lastCheck);
        }

        public void SetCheckAtNow() {
            lastCheck = DateTime.Now;
            Save();
        }

        private void Save() {
            Lantelin.Saver.Lantelin.Save(lastCheck.ToBinary(), "NextTimeChecker.Minute." + this.gameObject.name + ".lastCheck");
        }

        private void Load() {
            string tag = "NextTimeChecker.Minute." + this.gameObject.name + ".lastCheck";
            if(Lantelin.Saver.Lantelin.Exists(tag)) {
                lastCheck = DateTime.FromBinary(Lantelin.Saver.Lantelin.Load<Int64>(tag));
            }
        }
    }
}
