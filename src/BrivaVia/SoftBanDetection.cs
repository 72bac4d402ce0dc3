/*
 * Reports whether the player is soft-banned and lets the client ask for the ban state to change.
 * When user data arrives, it starts a separate read of the SoftBan key from read-only data. It
 * then raises SoftBannedEvent with the parsed flag, or false when the key is absent. SetSoftBan
 * calls the SoftBan cloud script action with the requested flag. A failure of either request is
 * logged and passed to Lantelin.TriggerPlayFabError.
 */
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
            //---The ban is kept in read-only data, which only the server writes---
            GetUserDataRequest request = new GetUserDataRequest();
            request.Keys = new List<string> { SOFT_BAN_KEY };
            // On failure SoftBannedEvent is never raised, so the soft-ban gate in PlayFabLogin
            // stays closed.
            PlayFabClientAPI.GetUserReadOnlyData(request, ReadOnlyDataReceived, SoftBanRequestFail);
        }

        private void ReadOnlyDataReceived(GetUserDataResult result)
        {
            bool softBanned = false;

            // A missing key means not banned. A present value goes through bool.Parse, which
            // throws on anything but true or false; in that case no event is raised.
            if (result.Data.ContainsKey(SOFT_BAN_KEY))
            {
                softBanned = bool.Parse(result.Data[SOFT_BAN_KEY].Value);
            }

            if (SoftBannedEvent != null)
                SoftBannedEvent(softBanned);
        }

        public void SetSoftBan(bool softBanned)
        {
            RunCloudScriptRequest request = new RunCloudScriptRequest();

            //---The server sets the ban; a client can not lift it---
            request.ActionId = "SoftBan";
            // The anonymous object becomes the script parameters, so the server script receives
            // the property name SoftBanned.
            request.Params = new { SoftBanned = softBanned };

            PlayFabClientAPI.RunCloudScript(request, SoftBanSet, SoftBanRequestFail);
        }

        private void SoftBanSet(RunCloudScriptResult result)
        {
        }

        private void SoftBanRequestFail(PlayFabError error)
        {
            Debug.Log("SoftBanDetection - Soft ban request failed. Error: " + error.Error + " ErrorMessage: " + error.ErrorMessage + " HttpCode: " + error.HttpCode);
            Lantelin.TriggerPlayFabError();
        }
    }
}
