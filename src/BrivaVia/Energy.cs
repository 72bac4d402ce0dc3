/*
 * Tracks a locally saved energy pool that refills over time up to MaxAmount. A named timer, reused
 * if it already exists, fires ActionReady with a count of ready ticks, and each tick adds one
 * point up to the maximum. Setting CurrentAmount clamps at 0, saves, starts the timer below the
 * maximum and stops it at or above, then raises EnergyChanged. Save keys and the timer name come
 * from the game object's name, so two pools need differently named objects.
 */
using UnityEngine;
using System;

namespace BrivaVia {
    public class Energy : MonoBehaviour {
        public int MaxAmount = 5;
        public int startingAmount = 5;

        private int currentAmount;

        public event Action EnergyChanged;

        public TimerSpan replenishDuration;
        private TimerAction replenishAction;

        public int CurrentAmount {
            get {
                Initialize();
                return currentAmount;
            }
            set {
                Initialize();

                // Only the lower bound is clamped; values above MaxAmount are stored as given, and
                // in that case the timer is just stopped.
                var newAmount = Mathf.Max(0, value);
                if (currentAmount != newAmount) {
                    currentAmount = newAmount;
                    Save();

                    if ((currentAmount < MaxAmount) && !Lantelin.Timer.IsTimerRunning(replenishAction)) {
                        Lantelin.Timer.StartTimer(replenishAction);
                    }

                    if ((currentAmount >= MaxAmount) && Lantelin.Timer.IsTimerRunning(replenishAction)) {
                        Lantelin.Timer.StopTimer(replenishAction);
                    }

                    if (EnergyChanged != null) {
                        EnergyChanged.Invoke();
                    }
                }
            }
        }

        private bool initialized = false;
        private void Initialize() {
            if (!initialized) {
                Load();

                // An existing timer is reused with whatever state it has, rather than a new one
                // being registered and started.
                if (Lantelin.Timer.ExistsTimer("Energy." + gameObject.name)) {
                    replenishAction = Lantelin.Timer.GetTimer("Energy." + gameObject.name);
                }
                else {
                    replenishAction = Lantelin.Timer.RegisterTimer("Energy." + gameObject.name, replenishDuration);
                    if (currentAmount < MaxAmount) {
                        Lantelin.Timer.StartTimer(replenishAction);
                    }
                }

                replenishAction.ActionReady += EnergyReplenished;
                initialized = true;
            }
        }

        public int SecondsToReplenish {
            get {
                Initialize();

                // Returns -1 when the timer is not running, which the setter arranges whenever the
                // pool is at or above its maximum.
                return (replenishAction.IsRunning) ? replenishAction.GetRemainingSecondsToAction() : -1;
            }
        }

        private void Start() {
            Initialize();
        }

        private void OnDestroy() {
            if (replenishAction != null)
                replenishAction.ActionReady -= EnergyReplenished;
        }

        private void EnergyReplenished(int readyCount) {
            // Example: with a maximum of 5, a current amount of 3 and three ticks ready, min(3, 2)
            // = 2 is added, giving 5, and the setter then stops the timer.
            var amountToAdd = Mathf.Min(readyCount, MaxAmount - CurrentAmount);
            CurrentAmount += amountToAdd;
        }

        private void Save() {
            Lantelin.Saver.Lantelin.Save(CurrentAmount, "Energy." + gameObject.name + ".currentAmount");
        }

        private void Load() {
            var key = "Energy." + gameObject.name + ".currentAmount";

            if (Lantelin.Saver.Lantelin.Exists(key)) {
                currentAmount = Lantelin.Saver.Lantelin.Load<int>(key);
            }
            else {
                currentAmount = startingAmount;
            }
        }

    }
}
