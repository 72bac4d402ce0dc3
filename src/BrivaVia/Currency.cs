/*
 * Mirrors one PlayFab virtual currency balance on the client. Changes go out as add or subtract
 * requests, and the local balance changes only when the server reply arrives. On success the
 * optional statistic is pushed, the increment or decrement stat grows, CurrencyChanged fires and
 * the caller's callback gets true. A failure is logged, then reported as false to the callback, or
 * raised as the global PlayFab error when no callback was given. _SetAmount lets an inventory load
 * overwrite the balance without a server round trip.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using PlayFab;
using PlayFab.ClientModels;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BrivaVia {
    public class Currency : MonoBehaviour {
        /// <summary>
        /// Currency code sent in every request; the manager also uses it as the key when reading
        /// the inventory, and it prefixes the statistic name.
        /// </summary>
        public string virtualCurrencyName = "GO";

        public event Action CurrencyChanged;

        /// <summary>
        /// When set, each balance update also writes the balance to a player statistic named by the
        /// code plus "_Stat", but only once the balance is at least minAmountToSaveStatistics.
        /// </summary>
        public bool saveAsStatistics;
        public int minAmountToSaveStatistics;

        public Stat_Int stat_Inc;
        public Stat_Int stat_Dec;

        private ObscuredInt amount;
        /// <summary>
        /// Setting does not change the stored balance directly. A negative value is clamped to 0,
        /// and the difference is sent as one add or subtract request, so reading Amount right after
        /// a set returns the old value until the reply arrives. Example: with a balance of 50,
        /// setting 30 sends a subtract of 20.
        /// </summary>
        public int Amount {
            get {
                Initialize();
                return amount;
            }
            set {
                Initialize();

                int newAmount = Mathf.Max(0, value);
                if (amount != newAmount) {
                    int change = newAmount - amount;
                    if (change > 0)
                        AddCurrency(change);
                    else
                        SubtractCurrency(-change);
                }
            }
        }

        private bool initialized = false;
        private void Initialize() {
            if (!initialized) {
                initialized = true;
            }
        }

        private void Start() {
            Initialize();
        }

        public void AddCurrency(int amount, Action<bool> OnCurrencyAdded = null) {
            var request = new AddUserVirtualCurrencyRequest();
            request.VirtualCurrency = virtualCurrencyName;
            request.Amount = amount;

            Lantelin.TriggerIsBusy(true);
            PlayFabClientAPI.AddUserVirtualCurrency(request, result => AddCurrencySuccess(result, OnCurrencyAdded), error => AddCurrencyFail(error, OnCurrencyAdded));
        }

        private void AddCurrencySuccess(ModifyUserVirtualCurrencyResult result, Action<bool> OnCurrencyAdded) {
            Lantelin.TriggerIsBusy(false);
            // The server's balance replaces the local value instead of the change being added
            // locally, so each successful call brings the client back in line with the server.
            this.amount = result.Balance;
            UpdateStatistics();

            if (stat_Inc != null)
                stat_Inc.Add(result.BalanceChange);

            if (CurrencyChanged != null) {
                CurrencyChanged.Invoke();
            }

            if (OnCurrencyAdded != null)
                OnCurrencyAdded.Invoke(true);
        }

        private void AddCurrencyFail(PlayFabError error, Action<bool> OnCurrencyAdded) {
            Lantelin.TriggerIsBusy(false);
            Debug.Log("Add currency failed. Error: " + error.Error.ToString() + ", Message: " + error.ErrorMessage);

            // A callback from the caller takes over error reporting; only calls without one raise
            // the global PlayFab error.
            if (OnCurrencyAdded != null)
                OnCurrencyAdded.Invoke(false);
            else
                Lantelin.TriggerPlayFabError();
        }

        public void SubtractCurrency(int amount, Action<bool> OnCurrencySubtracted = null) {
            var request = new SubtractUserVirtualCurrencyRequest();
            request.VirtualCurrency = virtualCurrencyName;
            request.Amount = amount;

            Lantelin.TriggerIsBusy(true);
            PlayFabClientAPI.SubtractUserVirtualCurrency(request, result => SubtractCurrencySuccess(result, OnCurrencySubtracted), error => SubtractCurrencyFail(error, OnCurrencySubtracted));
        }

        private void SubtractCurrencySuccess(ModifyUserVirtualCurrencyResult result, Action<bool> OnCurrencySubtracted) {
            Lantelin.TriggerIsBusy(false);
            this.amount = result.Balance;
            UpdateStatistics();
            // The change is negated before being added, so a reported change of -20 adds 20 to the
            // decrement stat.
            if (stat_Dec != null)
                stat_Dec.Add(-result.BalanceChange);

            if (CurrencyChanged != null) {
                CurrencyChanged.Invoke();
            }

            if (OnCurrencySubtracted != null)
                OnCurrencySubtracted.Invoke(true);
        }

        private void SubtractCurrencyFail(PlayFabError error, Action<bool> OnCurrencySubtracted) {
            Lantelin.TriggerIsBusy(false);
            Debug.Log("Subtract currency failed. Error: " + error.Error.ToString() + ", Message: " + error.ErrorMessage);

            if (OnCurrencySubtracted != null)
                OnCurrencySubtracted.Invoke(false);
            else
                Lantelin.TriggerPlayFabError();
        }

        /// <summary>
        /// Sets the balance without any request and without touching the increment or decrement
        /// stats. It can still push the statistic, and it fires CurrencyChanged.
        /// </summary>
        public void _SetAmount(int value) {
            this.amount = value;
            UpdateStatistics();

            if (CurrencyChanged != null) {
                CurrencyChanged.Invoke();
            }
        }

        private void UpdateStatistics() {
            // Reads through Amount, which returns the value just stored by the calling success
            // handler or _SetAmount.
            if (saveAsStatistics && (Amount >= minAmountToSaveStatistics)) {
                var request = new UpdateUserStatisticsRequest();
                request.UserStatistics = new Dictionary<string, int>();
                request.UserStatistics.Add(virtualCurrencyName + "_Stat", Amount);

                Lantelin.TriggerIsBusy(true);
                PlayFabClientAPI.UpdateUserStatistics(request, UpdateStatisticsSuccess, UpdateStatisticsFail);
            }
        }

        private void UpdateStatisticsSuccess(UpdateUserStatisticsResult result) {
            Lantelin.TriggerIsBusy(false);
            Debug.Log("Currency - UpdateStatisticsSuccess()");
        }

        private void UpdateStatisticsFail(PlayFabError error) {
            Lantelin.TriggerIsBusy(false);
            Debug.LogWarning("Currency - UpdateStatisticsFail() - Error: " + error.Error.ToString() + " ErrorMessage: " + error.ErrorMessage + " HttpCode: " + error.HttpCode);
            // A failed statistic write raises the global PlayFab error even when the currency
            // change itself succeeded.
            Lantelin.TriggerPlayFabError();
        }
    }
}
