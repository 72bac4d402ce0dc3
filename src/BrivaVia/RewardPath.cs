/*
 * Keeps a daily reward path in the local saver rather than in PlayFab. State loads lazily on Start
 * or on first access. That load also advances the path by one step when the current reward is
 * claimed and the SignUp_RewardPath_Hours checker reports a new game day. Claiming stamps that
 * checker, so the next game day is counted from the claim.
 */
using UnityEngine;

namespace BrivaVia {
    public class RewardPath : MonoBehaviour {
        int lastRewardClaimed = -1;
        int currentReward = 0;
        bool initialized = false;
        public bool cyclic = false;
        public int rewardPathLength = 30;

        public int CurrentReward {
            get {
                Initialize();
                return currentReward;
            }
            private set {
                if(currentReward != value) {
                    currentReward = value;
                    Save();
                    if(CurrentRewardChangedEvent != null) {
                        CurrentRewardChangedEvent();
                    }
                }
            }
        }
        private bool CurrentRewardClaimed {
            get {
                Initialize();
                return lastRewardClaimed == CurrentReward;
            }
        }

        public event System.Action CurrentRewardClaimedEvent;
        public event System.Action CurrentRewardChangedEvent;

        private void Initialize() {
            if(!initialized) {
                // Set before Load and CheckNextReward because both read CurrentReward, whose
                // getter calls Initialize again.
                initialized = true;
                Load();
                CheckNextReward();
            }
        }

        void Start() {
            Initialize();
        }

        private void ResetPath() {
            lastRewardClaimed = -1;
            CurrentReward = 0;
            // Right after the reset, reward 0 is unclaimed, so this makes no further step.
            CheckNextReward();
            Save();
        }

        private void CheckNextReward() {
            // Moves at most one step per call. With cyclic set and rewardPathLength 30, leaving
            // index 29 reaches 30 and resets to 0.
            if(CurrentRewardClaimed && Lantelin.NextTimeChecker.SignUp_RewardPath_Hours.IsNextGameDay()) {
                CurrentReward++;
                if(cyclic) {
                    if(CurrentReward >= rewardPathLength) {
                        ResetPath();
                    }
                }
            }
        }

        public void ClaimCurrentReward() {
            if(!CurrentRewardClaimed) {
                // CheckNextReward later needs both this claim and IsNextGameDay from the stamped
                // checker before it advances.
                Lantelin.NextTimeChecker.SignUp_RewardPath_Hours.SetCheckAtNow();
                lastRewardClaimed = CurrentReward;
                Save();
                if(CurrentRewardClaimedEvent != null) {
                    CurrentRewardClaimedEvent();
                }
            }
        }

        /// <summary>
        /// Every index up to the last claimed one counts as claimed.
        /// </summary>
        public bool IsRewardClaimed(int rewardIndex) {
            Initialize();
            return rewardIndex <= lastRewardClaimed;
        }

        private void Save() {
            Lantelin.Saver.Lantelin.Save(CurrentReward, "SignUp.RewardPath.currentReward");
            Lantelin.Saver.Lantelin.Save(lastRewardClaimed, "SignUp.RewardPath.lastRewardClaimed");
        }

        private void Load() {
            if(Lantelin.Saver.Lantelin.Exists("SignUp.RewardPath.currentReward")) {
                currentReward = Lantelin.Saver.Lantelin.Load<int>("SignUp.RewardPath.currentReward");
            }
            if(Lantelin.Saver.Lantelin.Exists("SignUp.RewardPath.lastRewardClaimed")) {
                lastRewardClaimed = Lantelin.Saver.Lantelin.Load<int>("SignUp.RewardPath.lastRewardClaimed");
            }
        }
    }
}
