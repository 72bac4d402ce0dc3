/*
 * Tracks a daily reward path whose progress lives in PlayFab user data, with the position and the
 * last claimed index held as ObscuredInt. ClaimCurrentReward marks the current index as claimed.
 * SetNextDay moves on only after a claim, and wraps to the start when cyclic is set. Every change
 * is written through Save, which raises Lantelin's busy flag until PlayFab replies.
 * UserDataReceived fills the fields from login data without saving or raising events.
 */
using System.Collections.Generic;
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;
using CodeStage.AntiCheat;
using ObscuredTypes = CodeStage.AntiCheat.ObscuredTypes;

namespace BrivaVia {
    public class DailyRewardPath : MonoBehaviour, IPlayFabLoginParticipantUser {
        /// <summary>
        /// -1 means nothing has been claimed yet, so index 0 starts out unclaimed.
        /// </summary>
        ObscuredTypes.ObscuredInt lastRewardClaimed = -1;
        ObscuredTypes.ObscuredInt currentReward = 0;
        public bool cyclic = false;
        public int rewardPathLength = 30;

        public int CurrentReward {
            get {
                return currentReward;
            }
            private set {
                // Only a real change saves and raises CurrentRewardChangedEvent; assigning the
                // same value does nothing.
                if(currentReward != value) {
                    currentReward = value;
                    Save();
                    if(CurrentRewardChangedEvent != null) {
                        CurrentRewardChangedEvent();
                    }
                }
            }
        }
        public bool CurrentRewardClaimed {
            get {
                return lastRewardClaimed == CurrentReward;
            }
        }

        public event System.Action CurrentRewardClaimedEvent;
        public event System.Action CurrentRewardChangedEvent;

        /// <summary>
        /// Example with rewardPathLength 30 and cyclic set: after reward 29 is claimed the index
        /// becomes 30, and ResetPath returns it to 0 with nothing claimed. An unclaimed current
        /// reward keeps the index where it is.
        /// </summary>
        public void SetNextDay() {
            if(CurrentRewardClaimed) {
                CurrentReward++;
            }
            if(cyclic) {
                if(CurrentReward >= rewardPathLength) {
                    ResetPath();
                }
            }
        }

        private void ResetPath() {
            lastRewardClaimed = -1;
            CurrentReward = 0;
            // The setter skips its save when CurrentReward was already 0, so this call makes sure
            // the -1 reaches PlayFab.
            Save();
        }

        public void ClaimCurrentReward() {
            if(!CurrentRewardClaimed) {
                lastRewardClaimed = CurrentReward;
                Save();
                if(CurrentRewardClaimedEvent != null) {
                    CurrentRewardClaimedEvent();
                }
            }
        }

        public bool IsRewardClaimed(int rewardIndex) {
            // Every index up to and including the last claimed one counts as claimed.
            return rewardIndex <= lastRewardClaimed;
        }

        public bool IsRewardClaimable(int rewardIndex) {
            return (rewardIndex == CurrentReward) && !IsRewardClaimed(rewardIndex);
        }

        private void Save() {
            UpdateUserDataRequest request = new UpdateUserDataRequest();
            request.Data = new Dictionary<string, string>();
            request.Data.Add("SignUp_DailyRewardPath_currentReward", "" + CurrentReward);
            request.Data.Add("SignUp_DailyRewardPath_lastRewardClaimed", "" + lastRewardClaimed);
            request.Permission = UserDataPermission.Public;
            Lantelin.TriggerIsBusy(true);
            PlayFab.PlayFabClientAPI.UpdateUserData(request, UserDataUpdated, UserDataUpdateFailed);
        }

        private void UserDataUpdated(UpdateUserDataResult result) {
            //updated successfuly
            Lantelin.TriggerIsBusy(false);
        }

        private void UserDataUpdateFailed(PlayFabError error) {
            Lantelin.TriggerIsBusy(false);
            Lantelin.TriggerPlayFabError();
        }

        public void UserDataReceived(GetUserDataResult result) {
            if(result.Data.ContainsKey("SignUp_DailyRewardPath_currentReward")) {
                // Writes the backing field, so loading neither saves back nor raises
                // CurrentRewardChangedEvent.
                currentReward = int.Parse(result.Data["SignUp_DailyRewardPath_currentReward"].Value);
            } else {
                //local data stay untuched
            }

            if(result.Data.ContainsKey("SignUp_DailyRewardPath_lastRewardClaimed")) {
                lastRewardClaimed = int.Parse(result.Data["SignUp_DailyRewardPath_lastRewardClaimed"].Value);
            } else {
                //local data stay untuched
            }
        }
    }
}
