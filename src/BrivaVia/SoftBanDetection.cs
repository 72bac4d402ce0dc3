using UnityEngine;
using System;
using PlayFab;
using PlayFab.ClientModels;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Storage;

namespace BrivaVia
{
    public class SoftBanDetection : MonoBehaviour, IPlayFabLoginParticipantUser
    {
        private string SOFT_BAN_KEY = "SoftBan";

        //---Events---
        public event Action<bool> SoftBannedEvent;

        public void UserDataReceived(GetUserDataResult result)
        {
            bool softBanned = false;

            if (result.Data.ContainsKey(SOFT_BAN_KEY))
            {
                softBanned = bool.Parse(result.Data[SOFT_BAN_KEY].Value);
            }

            if (SoftBannedEvent != null)
                SoftBannedEvent(softBanned);
        }

        public void SetSoftBan(bool softBanned)
        {
            UpdateUserDataRequest request = new UpdateUserDataRequest();

            //---Generate data chunk to send---
            request.Data = new Dictionary<string, string>();
            request.Data.Add(SOFT_BAN_KEY, "" + softBanned);
            request.Permission = UserDataPermission.Public;

            PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
        }

        private void UpdateUserDataSuccess(UpdateUserDataResult result)
        {
        }

        private void UpdateUserDataFail(PlayFabError error)
        {
            Debug.Log("SoftBanDetection - UpdateUserData failed. Error: " + error.Error + " ErrorMessage: " + error.ErrorMessage + " HttpCode: " + error.HttpCode);
            Lantelin.TriggerPlayFabError();
        }
    }
}
