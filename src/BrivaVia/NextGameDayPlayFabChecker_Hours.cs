/*
 * Decides whether a new game day has begun, where a game day is a block of gameDayHours hours (6
 * unless title data says otherwise) counted from midnight. Three inputs arrive separately: the
 * hour count from title data, the stored next boundary from user data, and the server time from
 * PlayFabServerTime. Each arrival sets its flag and calls the gate, which runs the comparison once
 * all three are set. A new day moves the boundary forward, saves it to PlayFab and reports true to
 * the callback given to CheckNewGameDayNow. OngoingChecker repeats this every second.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;

namespace BrivaVia {
    public class NextGameDayPlayFabChecker_Hours : MonoBehaviour, IPlayFabLoginParticipantTitle, IPlayFabLoginParticipantUser {
        private DateTime serverNow;
        public string gameDayHours_TitleData = "GameDayHours";

        private int gameDayHours = 6;
        /// <summary>
        /// Stays MinValue until user data supplies a boundary, so the first check for a player with
        /// no saved value always reports a new game day.
        /// </summary>
        private DateTime nextGameDay = DateTime.MinValue;
        private string NextDayKey { get { return "NextGameDayPlayFabChecker_Hours_" + gameObject.name + "_nextGameDay"; } }

        private System.Action<bool> OnCheckNewGameDayAction;

        private OngoingChecker oChecker;
        public OngoingChecker Checker {
            get {
                if(oChecker == null) {
                    oChecker = new OngoingChecker(this);
                }
                return oChecker;
            }
        }

        private void OnEnable() {
            if(oChecker != null) oChecker.OwnerEnabled(true);
        }

        private void OnDisable() {
            if(oChecker != null) oChecker.OwnerEnabled(false);
        }

        /// <summary>
        /// Replaces any earlier callback, then requests fresh server time; the answer comes later
        /// through OnServerTime and the gate.
        /// </summary>
        public void CheckNewGameDayNow(System.Action<bool> onCheckNewGameDayAction) {
            this.OnCheckNewGameDayAction = onCheckNewGameDayAction;
            GetServerTime();
        }

        /// <summary>
        /// Readiness flags for the gate. The two load flags stay set once their data has arrived,
        /// while each GetServerTime clears serverNowKey, so a repeat check waits only for new
        /// server time.
        /// </summary>
        bool serverNowKey = false;
        bool loadGameDayHoursKey = false;
        bool loadNextGameDayKey = false;
        private void TryPassGate_CheckNewGameDayNow() {
            if(loadGameDayHoursKey && loadNextGameDayKey && serverNowKey) {
                CheckNewGameDayNow();
            } else {
                //not ready yet
            }
        }

        private void CheckNewGameDayNow() {
            bool isNewGameDay = DateTime.Compare(serverNow, nextGameDay) > 0;
            if(isNewGameDay) {
                nextGameDay = GetLatestGameDayStart(serverNow).Add(new TimeSpan(gameDayHours, 0, 0));
                Save();
            }
            if(OnCheckNewGameDayAction != null) {
                OnCheckNewGameDayAction(isNewGameDay);
            }
        }

        private DateTime GetLatestGameDayStart(DateTime serverNow) {
            if(24 % gameDayHours != 0) {
                Debug.LogWarning("GameDay length (" + gameDayHours + "h) is not whole fraction of a day(24h). Game days will not be calculated properly!");
            }
            // Example with 6 hours: at 14:25 the hour becomes (14/6)*6 = 12, so the day began at
            // 12:00 and CheckNewGameDayNow sets the next boundary to 18:00. With 5 hours, 23:10
            // gives 20:00 and a boundary of 01:00 the next day, which is the case the warning
            // above covers.
            int newHour = (serverNow.Hour / gameDayHours) * gameDayHours;
            return new DateTime(serverNow.Year, serverNow.Month, serverNow.Day, newHour, 0, 0);
        }

        /// <summary>
        /// Returns -1 until all three inputs are loaded, 0 once the boundary has passed, and
        /// otherwise the whole seconds left with the fraction dropped. It uses the soft server
        /// time, so polling it makes no network request.
        /// </summary>
        public int GetSecondToNextGameDay() {
            if(loadGameDayHoursKey && loadNextGameDayKey && serverNowKey) {
                DateTime now = Lantelin.ServerTime.GetSoftServerTime();
                if(DateTime.Compare(now, nextGameDay) > 0) {
                    return 0;
                }
                return (int)nextGameDay.Subtract(now).TotalSeconds;
            }
            return -1;
        }

        private void Save() {
            UpdateUserDataRequest request = new UpdateUserDataRequest();
            request.Data = new Dictionary<string, string>();
            request.Data.Add(NextDayKey, "" + nextGameDay.ToBinary());
            request.Permission = UserDataPermission.Public;
            PlayFab.PlayFabClientAPI.UpdateUserData(request, UserDataUpdated, UserDataUpdateFailed);
        }

        private void UserDataUpdated(UpdateUserDataResult result) {
            //updated successfuly
        }

        private void UserDataUpdateFailed(PlayFabError error) {
            Lantelin.TriggerPlayFabError();
        }

        private void GetServerTime() {
            serverNowKey = false;
            Lantelin.ServerTime.GetServerTime(OnServerTime);
        }

        private void OnServerTime(DateTime? serverTime) {
            // On failure the flag stays false, so the gate does not pass and the callback is not
            // called for this check.
            if(serverTime != null) {
                this.serverNow = serverTime.Value;
                this.serverNowKey = true;
                TryPassGate_CheckNewGameDayNow();
            } else {
                Debug.Log("NextGameDayPlayFabChecker_Hours - Can not acquire ServerTime");
                Lantelin.TriggerPlayFabError();
            } 
        }

        public List<string> GetTitleDataKeys() {
            return new List<string>() { gameDayHours_TitleData };
        }

        public void TitleDataReceived(GetTitleDataResult result) {
            if(result.Data.ContainsKey(gameDayHours_TitleData)) {
                gameDayHours = int.Parse(result.Data[gameDayHours_TitleData]);
            } else {
                //no data
            }
            // Set even when the key is absent, so the default hour count is used rather than
            // blocking the gate.
            loadGameDayHoursKey = true;
            TryPassGate_CheckNewGameDayNow();
        }

        public void UserDataReceived(GetUserDataResult result) {
            if(result.Data.ContainsKey(NextDayKey)) {
                nextGameDay = DateTime.FromBinary(long.Parse(result.Data[NextDayKey].Value));
            } else {
                //no data
            }
            loadNextGameDayKey = true;
            TryPassGate_CheckNewGameDayNow();
        }

        /// <summary>
        /// Polls once a second and raises NewGameDayStartedEvent when a game day rolls over. Runs
        /// on the owner's coroutine, which stops while that object is disabled and starts again
        /// once it is enabled.
        /// </summary>
        public class OngoingChecker {
            private NextGameDayPlayFabChecker_Hours nextGameDayChecker;
            private bool running;
            private Coroutine coroutine;

            public OngoingChecker(NextGameDayPlayFabChecker_Hours nextGameDayChecker) {
                this.nextGameDayChecker = nextGameDayChecker;
            }

            public event System.Action NewGameDayStartedEvent;

            public void StartOngoingCheck() {
                if(!running) {
                    running = true;
                    // Checks at once and then starts polling; the running flag keeps a second call
                    // from starting another coroutine.
                    nextGameDayChecker.CheckNewGameDayNow(IsNewGameDayCheck);
                    coroutine = nextGameDayChecker.StartCoroutine(OngoingCheck());
                } else {
                    //running already
                }
            }
            internal void OwnerEnabled(bool enabled) {
                if(coroutine != null) nextGameDayChecker.StopCoroutine(coroutine);
                // Stopping first means a re-enable never leaves two polling loops, and a new loop
                // starts only while running is set.
                coroutine = (enabled && running) ? nextGameDayChecker.StartCoroutine(OngoingCheck()) : null;
            }

            private IEnumerator OngoingCheck() {
                while(running) {
                    // Once the boundary has passed, a new check is sent every second until a reply
                    // moves nextGameDay ahead of the soft server time.
                    if(nextGameDayChecker.GetSecondToNextGameDay() == 0) {
                        nextGameDayChecker.CheckNewGameDayNow(IsNewGameDayCheck);
                    } else {
                        //wait for next game day
                    }
                    yield return new WaitForSeconds(1);
                }
            }

            private void IsNewGameDayCheck(bool isNewGameDay) {
                if(isNewGameDay) {
                    if(NewGameDayStartedEvent != null) {
                        NewGameDayStartedEvent();
                    } else {
                        Debug.LogWarning("Noone listens on NewGameDay!");
                    }
                } else {
                    //not new game day
                }
            }

            public void StopOngoingCheck() {
                // Only clears the flag; the loop ends after its current one-second wait.
                running = false;
            }
        }
    }
}
