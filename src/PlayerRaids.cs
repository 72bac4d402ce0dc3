/*
 * Tracks the member IDs of one PlayFab shared group in a local list. InitializeRaidMembers fills
 * the list, and AddMeToRaidsSharedGroup adds the player once the cloud script call succeeds.
 * AmRaidsMember and GetRandomRaidMember check that list against PlayFabMaster.Instance.PlayerID,
 * so until it is filled they return false and null. Both requests send failures to PFFail, which
 * passes them on to PlayFabMaster's error handling without calling the given callback. Unlike the
 * other player singletons, this object is not kept across scene loads.
 */
using System;
using System.Collections.Generic;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;

/// <summary>
/// The raids' members: the players in the PlayFab shared group named by sharedGroupId. A player
/// joins through the title's cloud script (AddSharedGroupMembers).
/// </summary>
public class PlayerRaids : MonoBehaviour
{
    private static PlayerRaids instance;
    public static PlayerRaids Instance { get { return instance; } }

    public string sharedGroupId;

    private List<string> members = new List<string>();

    public bool RaidMembersInitialized { get; private set; }

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }

    public void InitializeRaidMembers(Action onInitialized)
    {
        var request = new GetSharedGroupDataRequest { SharedGroupId = sharedGroupId, GetMembers = true };
        PlayFabClientAPI.GetSharedGroupData(request, result => {
            // A null member list from the service becomes an empty list, so later Contains and
            // FindAll calls still work.
            members = result.Members ?? new List<string>();
            // The flag is set before onInitialized runs, so the callback already sees it as true.
            RaidMembersInitialized = true;
            onInitialized();
        }, PFFail);
    }

    public bool AmRaidsMember()
    {
        return members.Contains(PlayFabMaster.Instance.PlayerID);
    }

    public void AddMeToRaidsSharedGroup(Action onAdded)
    {
        string me = PlayFabMaster.Instance.PlayerID;
        var request = new RunCloudScriptRequest {
            ActionId = "AddSharedGroupMembers",
            Params = new { SharedGroupID = sharedGroupId, SharedMembers = new string[] { me } }
        };
        PlayFabClientAPI.RunCloudScript(request, result => {
            // The local list changes only in the success callback, and this check keeps the
            // player's ID from being added twice.
            if (!members.Contains(me))
            {
                members.Add(me);
            }
            onAdded();
        }, PFFail);
    }

    /// <summary>
    /// A random member other than the player; null while there is none.
    /// </summary>
    public string GetRandomRaidMember()
    {
        List<string> others = members.FindAll(id => id != PlayFabMaster.Instance.PlayerID);
        // Random.Range with ints leaves out the upper bound, so the index runs from 0 to Count-1:
        // with two other members it picks 0 or 1.
        return others.Count > 0 ? others[UnityEngine.Random.Range(0, others.Count)] : null;
    }

    private void PFFail(PlayFabError error)
    {
        Debug.Log("PlayerRaids - PlayFab error: " + error.Error + " " + error.ErrorMessage);
        PlayFabMaster.Instance.HandlePlayFabError();
    }
}
