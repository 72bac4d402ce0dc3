/*
 * Polls the food energy pool once a second. It shows either the time until the next point,
 * formatted in minutes, or "MAX" when the pool is full.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace BrivaVia {
    public class EnergyTimeLabel : MonoBehaviour {
        public Text text;
        private Energy energyToShow;
        /// <summary>
        /// Cleared in Start and set in OnDestroy; the loop checks it before each refresh.
        /// </summary>
        bool done;

        public bool food = true;

        private void Start() {
            done = false;
            energyToShow = GetEnergyToShow();
            StartCoroutine(RefreshCoroutine());
        }

        private void OnDestroy() {
            done = true;
        }

        private Energy GetEnergyToShow() {
            if (food)
                return Lantelin.Energy.Food;
            else
                return null;
        }

        private IEnumerator RefreshCoroutine() {
            while (!done) {
                if (energyToShow.CurrentAmount < energyToShow.MaxAmount)
                    text.text = Lantelin.Utils.GetFormattedTime_Minutes(energyToShow.SecondsToReplenish);
                else
                    text.text = "MAX";

                yield return new WaitForSeconds(1.0f);
            }
        }
    }
}
