using System.Collections.Generic;
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;

namespace BrivaVia {
    /// <summary>
    /// Opens the store page and keeps an already-rated flag in PlayFab user data.
    /// </summary>
    public class RateMe : MonoBehaviour {
        public string iOS_link = "itms://itunes.apple.com/app/cardstone/id000000000";
        public string GooglePlay_link = "market://details?id=com.brivavia.HS";

        private System.Action<bool> OnAlreadyRatedAction;

        public bool IsRateMeAvailable {
            get {
                // True while the store link of this platform is set.
                return ! string.IsNullOrEmpty(GetLink());
            }
        }

        public void OpenRateMe() {
            if(IsRateMeAvailable) {
                Application.OpenURL(GetLink());
            }
        }

        private string GetLink() {
#if UNITY_IPHONE
            return iOS_link;
#else
            return GooglePlay_link;
#endif
        }

        /// <summary>
        /// A second call before the reply replaces the callback, so the first caller is never
        /// notified.
        /// </summary>
        public void GetAlreadyRated(System.Action<bool> onComplete) {
            this.OnAlreadyRatedAction = onComplete;

            //get value from server
            GetUserDataRequest request = new GetUserDataRequest();
            request.Keys = new List<string>() { "Lantelin_RateMe_AlreadyRated" };
            PlayFabClientAPI.GetUserData(request, UserDataReceived, UserDataFailed);
        }

        private void UserDataReceived(GetUserDataResult result) {
            bool res = false;
            if(result.Data.ContainsKey("Lantelin_RateMe_AlreadyRated")) {
                // bool.Parse accepts "True" and "False", which is what the "" + bool in
                // SetAlreadyRated writes.
                res = bool.Parse(result.Data["Lantelin_RateMe_AlreadyRated"].Value);
            }

            if(OnAlreadyRatedAction != null) {
                OnAlreadyRatedAction(res);
            }
        }

        /// <summary>
        /// On failure the result is reported as already rated, so the prompt is not shown when the
        /// flag cannot be read.
        /// </summary>
        private void UserDataFailed(PlayFabError error) {
            Debug.Log("Lantelin_RateMe - UserData failed. Error: " + error.Error + ", message: " + error.ErrorMessage);
            if(OnAlreadyRatedAction != null) {
                OnAlreadyRatedAction(true);
            }
        }

        public void SetAlreadyRated(bool alreadyRated) {
            //setting value on server
            UpdateUserDataRequest request = new UpdateUserDataRequest();
            request.Data = new Dictionary<string, string>();
            request.Data.Add("Lantelin_RateMe_AlreadyRated", "" + alreadyRated);
            request.Permission = UserDataPermission.Public;
            PlayFab.PlayFabClientAPI.UpdateUserData(request, UserDataUpdated, UserDataUpdateFailed);
        }

        private void UserDataUpdated(UpdateUserDataResult result) {
            //updated successfuly
        }

        private void UserDataUpdateFailed(PlayFabError error) {
            //updated failed
        }
    }
}
