/*
 * Remembers when SetCheckAtNow was last called and asks LantelinUtils.IsAtLeastNextHour whether
 * the local time now is at least in the next hour after that. The stamp is kept in the saver under
 * a tag that includes the object's name. It is loaded lazily on the first IsNextHour call and
 * stays MinValue when nothing is saved.
 */
using System;
using UnityEngine;

namespace BrivaVia {
    public class NextHourChecker : MonoBehaviour {
        bool initialized = false;
        DateTime lastCheck = DateTime.MinValue;

        private void Initialize() {
            if(!initialized) {
                Load();
                initialized = true;
            }
        }

        public bool IsNextHour() {
            Initialize();
            return Lantelin.Utils.IsAtLeastNextHour(DateTime.Now, lastCheck);
        }

        public void SetCheckAtNow() {
            lastCheck = DateTime.Now;
            Save();
        }

        private void Save() {
            Lantelin.Saver.Lantelin.Save(lastCheck.ToBinary(), "NextTimeChecker.Hour." + this.gameObject.name + ".lastCheck");
        }

        private void Load() {
            string tag = "NextTimeChecker.Hour." + this.gameObject.name + ".lastCheck";
            if(Lantelin.Saver.Lantelin.Exists(tag)) {
                lastCheck = DateTime.FromBinary(Lantelin.Saver.Lantelin.Load<Int64>(tag));
            }
        }
    }
}
