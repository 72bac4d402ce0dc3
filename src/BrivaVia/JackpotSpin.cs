/*
 * Produces a sequence of spin results for a jackpot wheel. Every result but the last is drawn with
 * the visual weights, and only the final one uses the real weights. GetSpins returns the whole
 * sequence at once, while Spin delivers it over time, passing index, total and result to the
 * callback after each eased delay. Both weighted pickers are built once from spinItems, keyed by
 * item position.
 */
using System;
using System.Collections;
using UnityEngine;

namespace BrivaVia {

    [System.Serializable]
    public class SpinItem {
        public float realWeight;
        public float visualWeight;
    }

    public class JackpotSpin : MonoBehaviour {

        public SpinItem[] spinItems;
        public int SpinItemsCount { get { return spinItems.Length; } }

        private WeightedRandom<int> realWR;
        private WeightedRandom<int> visualWR;

        public EaserEase easeType = EaserEase.OutSine;
        public float lastDelay = 1.0f;

        private bool initialized = false;
        private void Initialize() {
            if (!initialized) {
                realWR = new WeightedRandom<int>();
                visualWR = new WeightedRandom<int>();
                // Each item's array index is the value the pickers return, so results index
                // straight back into spinItems.
                for (var i = 0; i < spinItems.Length; i++) {
                    realWR.AddWeight(i, spinItems[i].realWeight);
                    visualWR.AddWeight(i, spinItems[i].visualWeight);
                }
                initialized = true;
            }
        }

        private void Start() {
            Initialize();
        }

        public int[] GetSpins(int numberOfSpins) {
            var spins = new int[numberOfSpins];
            for (var i = 0; i < numberOfSpins; i++) {
                // Example: with 4 spins, indices 0 to 2 use the visual weights and index 3 uses
                // the real weights, so only the last entry is the actual outcome.
                var currentWR = i < numberOfSpins - 1 ? visualWR : realWR;
                spins[i] = currentWR.Next();
            }
            return spins;
        }

        public void Spin(int numberOfSpins, Action<int, int, int> OnSpinAction) {
            StartCoroutine(GetSpinsCoroutine(numberOfSpins, OnSpinAction));
        }

        private IEnumerator GetSpinsCoroutine(int numberOfSpins, Action<int, int, int> OnSpinAction) {
            var spinIndex = 0;
            while (spinIndex < numberOfSpins) {
                // The wait comes before each callback, including the first. The ratio runs from
                // 1/n up to 1, so with 4 spins the values 0.25, 0.5, 0.75 and 1 are fed to the
                // ease between 0 and lastDelay.
                var ratio = (spinIndex + 1) / (float)numberOfSpins;
                yield return new WaitForSeconds(GetNextDelay(ratio));

                var currentWR = spinIndex < numberOfSpins - 1 ? visualWR : realWR;
                OnSpinAction.Invoke(spinIndex, numberOfSpins, currentWR.Next());

                spinIndex++;
            }
        }

        private float GetNextDelay(float ratio) {
            return Easer.Ease(easeType, 0, lastDelay, ratio);
        }
    }
}
