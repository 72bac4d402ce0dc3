using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PlayFab;
using PlayFab.ClientModels;
using PlayFab.Json;

namespace BrivaVia {
/// <summary>
/// Copies player data, statistics and virtual currency from one PlayFab account to another through
/// CloudScript handlers; success fires only once all three parts report done.
/// </summary>
public class TransferPlayFabAccount : MonoBehaviour {

    /// <summary>
    /// The three parts run in parallel and finish in any order. Each failing part raises
    /// AccountTransferredFailed on its own, so it can fire more than once per call.
    /// </summary>
    public void TransferAccountFromTo(string fromPlayerID, string toPlayerID) {
        this.fromPlayerID = fromPlayerID;
        this.toPlayerID = toPlayerID;

        // Reset so a new call needs all three parts to succeed again.
        key_playerData = false;
        key_playerStats = false;
        key_playerCurrency = false;

        TransferPlayerData();
        TransferPlayerStats();
        TransferPlayerCurrency();
    }





    #region Player Data

    /**
        Player Data is an object to store your player titleData. For example, what character skins he unlocked, his score, or the last time he logged in. PlayerData is not 
    displayed publicly on PlayFab. Operations include adding, modifying, and deleting data. There are hard limits to the amounts and sizes of data which can be stored, 
    however you can request that these limits are modified by contacting PlayFab. Playerdata can be stored by the PlayFab player, as well as by the game itself using server 
    code with the admin API. Data is stored in a JSON object format and therefore supports complex types as well as simple types.

    Keys in Data must consist of valid filename characters, no spaces, and be no greater than 32 characters in length.
    
    Values can be up to 100,000 characters in length
    */
    private string fromPlayerID;
    private string toPlayerID;

    private bool key_playerData = false;
    private bool key_playerStats = false;
    private bool key_playerCurrency = false;

    private int failedPlayerDataUpdates = 0;
    private bool dataUpdated = false;
    private string currentlyUpdatingPlayerDataKey;
    private string currentlyUpdatingPlayerDataValue;


    private void TransferPlayerData() {
        PlayFabClientAPI.GetUserData(new GetUserDataRequest() { PlayFabId = fromPlayerID }, UserDataReceived, UserDataFailed);
    }

    private void UserDataReceived(GetUserDataResult result) {
        TransferPlayerDataCloudScriptSlow(result);
    }
    private void UserDataFailed(PlayFabError error) {
        Debug.Log("UserDataFailed - UserDataFailed - Error: " + error.Error.ToString() + ", message: " + error.ErrorMessage + ", code: " + error.HttpCode);

        if (AccountTransferredFailed != null) {
            AccountTransferredFailed();
        }
    }




    private void TransferPlayerDataCloudScriptSlow(GetUserDataResult result) {
        dataUpdated = false;
        failedPlayerDataUpdates = 0;

        StartCoroutine(TransferPlayerDataCloudScriptSlowCoroutine(result));
    }


    /// <summary>
    /// Sends one key per CloudScript call and waits for its callback before the next, so the shared
    /// currentlyUpdating fields and dataUpdated flag belong to a single request. Null or empty
    /// values are skipped.
    /// </summary>
    private IEnumerator TransferPlayerDataCloudScriptSlowCoroutine(GetUserDataResult result) {
        foreach (string key in result.Data.Keys) {
            if (!string.IsNullOrEmpty(result.Data[key].Value)) {
                UpdateToPlayerData(key, result.Data[key].Value);
                dataUpdated = false;
                // Both the success and the fail callback set dataUpdated, so the wait ends either
                // way.
                while (!dataUpdated) {
                    yield return 0;
                }
            }
        }
        
        // One failed key fails the whole data part, but keys already written stay written.
        if (failedPlayerDataUpdates == 0) {
            Debug.Log("Player Data Transferred - SUCCESS");
            key_playerData = true;
            TryAllTransferredGate();
        } else {
            Debug.Log("Player Data Transfer FAILED. Failed Player Data updates: " + failedPlayerDataUpdates);
            if (AccountTransferredFailed != null) {
                AccountTransferredFailed();
            }
        }
    }



    private void UpdateToPlayerData(string key, string value) {
        currentlyUpdatingPlayerDataKey = key;
        currentlyUpdatingPlayerDataValue = value;

        RunCloudScriptRequest request = new RunCloudScriptRequest();
        request.ActionId = "UpdatePlayerData";
        Dictionary<string, string> parameters = new Dictionary<string, string>();
        parameters.Add(currentlyUpdatingPlayerDataKey, currentlyUpdatingPlayerDataValue);
        request.Params = new { PlayFabId = toPlayerID, Data = parameters };
        PlayFabClientAPI.RunCloudScript(request, TransferPlayerDataCloudScriptSlowSuccess, TransferPlayerDataCloudScriptSlowFail);
    }
    private void TransferPlayerDataCloudScriptSlowSuccess(RunCloudScriptResult result) {
        Debug.Log("Player Data Transferred - " + currentlyUpdatingPlayerDataKey);

        dataUpdated = true;
    }
    private void TransferPlayerDataCloudScriptSlowFail(PlayFabError error) {
        Debug.Log("Player Data Transfer FAILED - Key: " + currentlyUpdatingPlayerDataKey + ", Value: " + currentlyUpdatingPlayerDataValue + ", message: " + error.ErrorMessage);

        failedPlayerDataUpdates += 1;
        dataUpdated = true;
    }

    #endregion



    #region Player Statistics

    /**
    You can query the most recent player statistics from the player server object. If the player does not have the statistic, the value of result[‘Value’] will return 0.
    
    Admin code may also wish to make statistic value changes to existing player objects for certain situations such as auction winners, achievements rewards, admin 
    client corrections, development test, or other occasions where resetting a player’s value is necessary.
    */
    private void TransferPlayerStats() {
        PlayFabClientAPI.RunCloudScript(new RunCloudScriptRequest() { ActionId = "GetPlayerStatistics", Params = new { PlayFabId = fromPlayerID } }, TransferPlayerStatsSuccess, TransferPlayerStatsFail);
    }

    private void TransferPlayerStatsSuccess(RunCloudScriptResult result) {
        // The CloudScript result is turned back into JSON text and parsed as
        // GetUserStatisticsResult, so the handler must return that shape.
        GetUserStatisticsResult statResult = PlayFab.Json.JsonConvert.DeserializeObject<GetUserStatisticsResult>(result.Results.ToString());

        UpdatePlayerStats(statResult);
    }

    private void TransferPlayerStatsFail(PlayFabError error) {
        Debug.Log("TransferPlayerStatsFail - message: " + error.ErrorMessage);
        if (AccountTransferredFailed != null) {
            AccountTransferredFailed();
        }
    }



    /// <summary>
    /// All statistics go to the target in a single request.
    /// </summary>
    private void UpdatePlayerStats(GetUserStatisticsResult statResult) {
        RunCloudScriptRequest request = new RunCloudScriptRequest();
        request.ActionId = "UpdatePlayerStatistics";
        Dictionary<string, int> parameters = new Dictionary<string, int>();
        foreach (string key in statResult.UserStatistics.Keys) {
            parameters.Add(key, statResult.UserStatistics[key]);
        }
        request.Params = new { PlayFabId = toPlayerID, Data = parameters };
        PlayFabClientAPI.RunCloudScript(request, UpdatePlayerStatsSuccess, UpdatePlayerStatsFail);
    }
    private void UpdatePlayerStatsSuccess(RunCloudScriptResult result) {
        Debug.Log("Player Statistics Transferred - SUCCESS");
        key_playerStats = true;
        TryAllTransferredGate();
    }
    private void UpdatePlayerStatsFail(PlayFabError error) {
        Debug.Log("UpdatePlayerStatsFail - message: " + error.ErrorMessage);
        if (AccountTransferredFailed != null) {
            AccountTransferredFailed();
        }
    }

    #endregion



    #region Virtual Currency

    /**
    Virtual Currency is user credits that can be used to purchase virtual items such as coins or potions. Virtual currency can be created in a virtual store in PlayFab games 
    manager or in admin API, or can be seeded when players log in for the first time and updated via the server code. Virtual currency can be created and updated in bulk in 
    PlayFab games manager when users have not logged in to the game yet. In PlayFab games manager “Initialize User Inventories” can assign a real amount of virtual currency 
    to each user who has not logged in to the game yet.

    Create virtual currencies in the administration area for developers (ex. GC for game coins)

    Amounts offered to each player can be trivially granted during player login or character creation, or otherwise in-game when defined by game design. This feature also provides 
    useful reporting on economy balance and growth
    */
    private Dictionary<string, int> fromVC;
    private Dictionary<string, int> toVC;

    /// <summary>
    /// Reads the source and then the target inventory in sequence, since the difference needs both.
    /// </summary>
    private void TransferPlayerCurrency() {
        GetFromCurrency();
    }

    // get from VC
    private void GetFromCurrency() {
        PlayFabClientAPI.RunCloudScript(new RunCloudScriptRequest() { ActionId = "GetPlayerInventory", Params = new { PlayFabId = fromPlayerID } }, GetFromCurrencySuccess, GetFromCurrencyFail);
    }
    private void GetFromCurrencySuccess(RunCloudScriptResult result) {
        GetUserInventoryResult inventoryResult = PlayFab.Json.JsonConvert.DeserializeObject<GetUserInventoryResult>(result.Results.ToString());

        fromVC = inventoryResult.VirtualCurrency;
        GetToCurrency();
    }
    private void GetFromCurrencyFail(PlayFabError error) {
        Debug.Log("GetFromCurrencyFail - message: " + error.ErrorMessage);
        if (AccountTransferredFailed != null) {
            AccountTransferredFailed();
        }
    }


    // get to VC
    private void GetToCurrency() {
        PlayFabClientAPI.RunCloudScript(new RunCloudScriptRequest() { ActionId = "GetPlayerInventory", Params = new { PlayFabId = toPlayerID } }, GetToCurrencySuccess, GetToCurrencyFail);
    }
    private void GetToCurrencySuccess(RunCloudScriptResult result) {
        GetUserInventoryResult inventoryResult = PlayFab.Json.JsonConvert.DeserializeObject<GetUserInventoryResult>(result.Results.ToString());

        toVC = inventoryResult.VirtualCurrency;
        TransferVC();
    }
    private void GetToCurrencyFail(PlayFabError error) {
        Debug.Log("GetFromCurrencyFail - message: " + error.ErrorMessage);
        if (AccountTransferredFailed != null) {
            AccountTransferredFailed();
        }
    }




    // transfer VC
    private bool vcUpdated;
    private bool vcUpdateFailed;
    private void TransferVC() {
        vcUpdateFailed = false;
        vcUpdated = false;

        StartCoroutine(TransferVCCoroutine());
    }

    /// <summary>
    /// Brings each target balance to the source balance. Example: source 150, target 100 gives
    /// AddVC 50; source 20, target 80 gives SubVC 60; equal gives no call. Currencies held only by
    /// the target are not touched.
    /// </summary>
    private IEnumerator TransferVCCoroutine() {
        foreach (string vcKey in fromVC.Keys) {
            // Stops after the first failed update; currencies already changed keep their new
            // balances.
            if (vcUpdateFailed == true) break;
            int fromAmount = fromVC[vcKey];
            int toAmount = (toVC.ContainsKey(vcKey)) ? toVC[vcKey] : 0;
            int diff = fromAmount - toAmount;
            if (diff > 0) {
                AddVC(vcKey, diff);
                vcUpdated = false;
                while (!vcUpdated) {
                    yield return 0;
                }
            } else if (diff < 0) {
                SubVC(vcKey, -diff);
                vcUpdated = false;
                while (!vcUpdated) {
                    yield return 0;
                }
            }
        }
        
        if (vcUpdateFailed == true) {
            Debug.Log("TransferVCCoroutine() - VC failed to update");
            if (AccountTransferredFailed != null) {
                AccountTransferredFailed();
            }
        } else {
            Debug.Log("Virtual Currencies Transferred - SUCCESS");
            key_playerCurrency = true;
            TryAllTransferredGate();
        }
    }

    private void AddVC(string vcKey, int amount) {
        PlayFabClientAPI.RunCloudScript(new RunCloudScriptRequest() { ActionId = "AddPlayerVC", Params = new { PlayFabId = toPlayerID, VCKey = vcKey, Amount = amount } }, AddVCSuccess, AddVCFail);
    }
    private void AddVCSuccess(RunCloudScriptResult result) {
        vcUpdateFailed = false;
        vcUpdated = true;
        Debug.Log("AddVCSuccess() - VC updated");
    }
    private void AddVCFail(PlayFabError error) {
        vcUpdateFailed = true;
        vcUpdated = true; // yes, true is also set if failed!
        Debug.Log("AddVCFail() - VC failed to update - message: " + error.ErrorMessage);
    }
    private void SubVC(string vcKey, int amount) {
        PlayFabClientAPI.RunCloudScript(new RunCloudScriptRequest() { ActionId = "SubPlayerVC", Params = new { PlayFabId = toPlayerID, VCKey = vcKey, Amount = amount } }, SubVCSuccess, SubVCFail);
    }
    private void SubVCSuccess(RunCloudScriptResult result) {
        vcUpdateFailed = false;
        vcUpdated = true;
        Debug.Log("SubVCSuccess() - VC updated");
    }
    private void SubVCFail(PlayFabError error) {
        vcUpdateFailed = true;
        vcUpdated = true; // yes, true is also set if failed!
        Debug.Log("SubVCFail() - VC failed to update - message: " + error.ErrorMessage);
    }

    #endregion


    public event System.Action AccountTransferredSuccess;
    public event System.Action AccountTransferredFailed;


    /// <summary>
    /// Each part calls this on success; only the call that finds all three flags set raises the
    /// event.
    /// </summary>
    private void TryAllTransferredGate() {
        if (key_playerData && key_playerStats && key_playerCurrency) {
            if (AccountTransferredSuccess != null) AccountTransferredSuccess();
        }
    }
}
}
