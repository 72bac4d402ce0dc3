using UnityEngine;
using System.Collections.Generic;
using System;
using System.Globalization;
using PlayFab;
using PlayFab.ClientModels;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Storage;

public class VersionDetection : MonoBehaviour, IPlayFabLoginParticipantTitle
{
    //---Event---
    public Action OnVersionPassed;

    public Action OnVersionFailed;

    public float version = 1;
    public string ServerVersionKey_iOS = "version_iOS";
    public string ServerVersionKey_Android = "version_Android";

    public List<string> GetTitleDataKeys()
    {
        return new List<string> { ServerVersionKey_iOS, ServerVersionKey_Android };
    }

    public void TitleDataReceived(GetTitleDataResult result)
    {
        float serverVersion = 0;
#if UNITY_EDITOR
		serverVersion = float.Parse(result.Data[ServerVersionKey_Android], CultureInfo.InvariantCulture);		
#elif UNITY_ANDROID
		serverVersion = float.Parse (result.Data [ServerVersionKey_Android], CultureInfo.InvariantCulture);
#elif UNITY_IPHONE
		serverVersion = float.Parse (result.Data [ServerVersionKey_iOS], CultureInfo.InvariantCulture);
#else
		serverVersion = float.Parse (result.Data [ServerVersionKey_Android], CultureInfo.InvariantCulture);
#endif
        if (version >= serverVersion)
        {
            if (OnVersionPassed != null)
                OnVersionPassed();
        }
        else
        {
            if (OnVersionFailed != null)
                OnVersionFailed();
        }
    }
}
