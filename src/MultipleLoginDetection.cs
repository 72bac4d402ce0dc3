using System;
using System.Collections.Generic;
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;
using BrivaVia;

/// <summary>
/// Keeps the device and session that play the account in the player's data, so a login passes only
/// when no other device holds a live session. A session counts as live until it is logged out or
/// older than sessionTimeoutMinutes. The decision waits for both the user data and the server time.
/// </summary>
public class MultipleLoginDetection : MonoBehaviour, IPlayFabLoginParticipantUser, IPlayFabLoginParticipantServerTime
{
    public event Action OnMultipleLoginPassed;
    public event Action OnMultipleLoginDetected;

    public string sessionKey = "Lantelin_MultipleLoginDetection_session";
    public float sessionTimeoutMinutes = 30f;

    private string sessionID = string.Empty;
    private string storedSession;
    private bool userDataReceived = false;
    private DateTime? serverTime;

    public void Reset()
    {
        userDataReceived = false;
        serverTime = null;
        storedSession = null;
    }

    public void UserDataReceived(GetUserDataResult result)
    {
        UserDataRecord record;
        storedSession = result.Data.TryGetValue(sessionKey, out record) ? record.Value : null;
        userDataReceived = true;
        TryDecide();
    }

    public void ServerTimeReceived(DateTime serverTime)
    {
        this.serverTime = serverTime;
        TryDecide();
    }

    private void TryDecide()
    {
        if (!userDataReceived || !serverTime.HasValue)
            return;

        // Stored as "deviceID;sessionID;serverTime.ToBinary()"; an empty sessionID is a logout.
        string[] parts = string.IsNullOrEmpty(storedSession) ? new string[0] : storedSession.Split(';');
        bool otherLiveSession = parts.Length == 3
            && parts[0] != SystemInfo.deviceUniqueIdentifier
            && parts[1] != string.Empty
            && (serverTime.Value - DateTime.FromBinary(long.Parse(parts[2]))).TotalMinutes < sessionTimeoutMinutes;

        if (otherLiveSession)
        {
            if (OnMultipleLoginDetected != null)
                OnMultipleLoginDetected();
        }
        else if (OnMultipleLoginPassed != null)
        {
            OnMultipleLoginPassed();
        }
    }

    /// <summary>
    /// Writes this device's session; keepSession refreshes the current one instead of starting a
    /// new one.
    /// </summary>
    public void MarkPlayerAsLoggedIn(bool keepSession)
    {
        if (!keepSession || sessionID == string.Empty)
            sessionID = Guid.NewGuid().ToString("N");
        SaveSession(sessionID);
    }

    public void MarkPlayerAsLoggedOut()
    {
        SaveSession(string.Empty);
    }

    private void SaveSession(string session)
    {
        DateTime now = Lantelin.ServerTime.IsSoftServerTimeInitialized ? Lantelin.ServerTime.GetSoftServerTime() : DateTime.UtcNow;
        UpdateUserDataRequest request = new UpdateUserDataRequest();
        request.Data = new Dictionary<string, string>();
        request.Data.Add(sessionKey, SystemInfo.deviceUniqueIdentifier + ";" + session + ";" + now.ToBinary());
        request.Permission = UserDataPermission.Public;
        PlayFabClientAPI.UpdateUserData(request, result => { }, error => Debug.Log("MultipleLoginDetection - Session not saved. Error: " + error.ErrorMessage));
    }

    /// <summary>
    /// Answers true while this device still holds the session it marked.
    /// </summary>
    public void ValidateLogin(Action<bool> validated)
    {
        GetUserDataRequest request = new GetUserDataRequest();
        request.Keys = new List<string> { sessionKey };
        PlayFabClientAPI.GetUserData(request, result =>
        {
            UserDataRecord record;
            string[] parts = result.Data.TryGetValue(sessionKey, out record) && record.Value != null ? record.Value.Split(';') : new string[0];
            validated(parts.Length == 3 && parts[0] == SystemInfo.deviceUniqueIdentifier && parts[1] == sessionID && sessionID != string.Empty);
        }, error => validated(false));
    }
}
