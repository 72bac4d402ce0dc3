/*
 * Fetches server time from a CloudScript action that returns Unix seconds, and shares it with the
 * callers that are waiting for it. Each GetServerTime call queues its callback and sends its own
 * request. The first reply hands its time, or null on failure, to every queued callback and
 * empties the queue. A success also stores the gap to the local clock, which GetSoftServerTime
 * adds to DateTime.Now.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;

namespace BrivaVia {
    public class PlayFabServerTime : MonoBehaviour {
        public string cloudScriptGetTimeActionID = "CurrentTime";
        TimeSpan localServerTimeOffset = TimeSpan.MinValue;
        bool isSoftServerTimeInitialized = false;
        public bool IsSoftServerTimeInitialized {
            get {
                return isSoftServerTimeInitialized;
            } private set {
                isSoftServerTimeInitialized = value;
            }
        }

        List<Action<DateTime?>> getServerTimeActions = new List<Action<DateTime?>>();
        public void GetServerTime(Action<DateTime?> action) {
            getServerTimeActions.Add(action);
            RunCloudScriptRequest request = new RunCloudScriptRequest() { ActionId = cloudScriptGetTimeActionID };
            PlayFab.PlayFabClientAPI.RunCloudScript(request, GetServerTimeSuccess, GetServerTimeFail);
        }

        private void GetServerTimeSuccess(RunCloudScriptResult result) {
            DateTime dateOrigin = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            double unixTimeStamp = Double.Parse(result.ResultsEncoded);
            DateTime serverTime = dateOrigin.AddSeconds(unixTimeStamp);
            // Server time is UTC while DateTime.Now is local, so the offset includes the time
            // zone. At UTC+2, local 14:00 against server 12:00 gives -2h, and a later local 15:00
            // reads as soft time 13:00.
            localServerTimeOffset = serverTime.Subtract(DateTime.Now);

            IsSoftServerTimeInitialized = true;
            Debug.Log("PlayFabServerTime - Server time successfuly acquired. ServerTime: " + serverTime + ", SoftServerTime: " + GetSoftServerTime());

            // Callbacks that call GetServerTime again add to the cleared list and wait for their
            // own reply.
            var tmp = new List<Action<DateTime?>>(getServerTimeActions); // avoid transmissions
            getServerTimeActions.Clear();
            foreach(var item in tmp) {
                item(serverTime);
            }
        }

        private void GetServerTimeFail(PlayFabError error) {
            Debug.Log("PlayFabServerTime - Failed to get server time. Erorr: " + error.Error + ", message: " + error.ErrorMessage);
            var tmp = new List<Action<DateTime?>>(getServerTimeActions); // avoid transmissions
            getServerTimeActions.Clear();
            foreach(var item in tmp) {
                item(null);
            }
        }

        public DateTime GetSoftServerTime() {
            return DateTime.Now.Add(localServerTimeOffset);
        }
    }
}
