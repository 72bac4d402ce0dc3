/*
 * Shows the food energy pool as current over maximum, such as "3/5". It refreshes on each
 * EnergyChanged event and unsubscribes when destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

namespace BrivaVia {
    public class EnergyLabel : MonoBehaviour {
        public Text text;
        private Energy energyToShow;

        public bool food = true;

        private void Start() {
            energyToShow = GetEnergyToShow();
            energyToShow.EnergyChanged += Refresh;
            Refresh();
        }

        private void OnDestroy() {
            if (energyToShow != null)
                energyToShow.EnergyChanged -= Refresh;
        }

        private Energy GetEnergyToShow() {
            if (food)
                return Lantelin.Energy.Food;
            else
                return null;
        }

        private void Refresh() {
            text.text = energyToShow.CurrentAmount + "/" + energyToShow.MaxAmount;
        }
    }
}
