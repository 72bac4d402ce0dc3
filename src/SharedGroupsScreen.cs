/*
 * Admin tool for PlayFab shared groups: each tap handler reads its input fields, refuses empty
 * values with a log message, and only then calls PlayFab. Creating a group and listing members use
 * the client API directly. Adding and removing a member run the AddSharedGroupMembers and
 * RemoveSharedGroupMembers cloud script actions with the group ID and a one-element member array.
 * Results and errors are only written to the log.
 */
using PlayFab;
using PlayFab.ClientModels;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SharedGroupsScreen : MonoBehaviour
{
	public GameObject				panel;
	public InputField				newSharedGroupInputField;
	public InputField				listMembersSharedGroupInputField;
	public InputField				addSharedGroupInputField;
	public InputField				addMemberInputField;

	//---------------------------------------
	// PUBLIC
	//---------------------------------------
	public void Show()
	{
		panel.SetActive(true);
	}
	
	public void Hide()
	{
		panel.SetActive(false);
	}

	/// <summary>
	/// Button handler; the group ID comes straight from the text field.
	/// </summary>
	public void CreateSharedGroupTapped()
	{
		string groupID				= newSharedGroupInputField.text;
		if (!string.IsNullOrEmpty	(groupID))
		{
			CreateSharedGroup		(groupID);
		}
		else
		{
			Debug.Log	("SharedGroup ID is empty");
		}
	}

	public void ListMembersOfSharedGroupTapped()
	{
		string groupID				= listMembersSharedGroupInputField.text;
		if (!string.IsNullOrEmpty	(groupID))
		{
			ListMembersOfSharedGroup(groupID);
		}
		else
		{
			Debug.Log	("SharedGroup ID is empty");
		}
	}

	public void AddMemberToSharedGroupTapped()
	{
		// Both the group ID and the member ID must be non-empty before any request is sent.
		string groupID				= addSharedGroupInputField.text;
		string memberID				= addMemberInputField.text;

		if (!string.IsNullOrEmpty	(groupID) && !string.IsNullOrEmpty(memberID))
		{
			AddMemberToSharedGroup	(groupID, memberID);
		}
		else
		{
			Debug.Log	("SharedGroup ID is empty OR member ID is empty");
		}
	}

	public void RemoveMemberFromSharedGroupTapped()
	{
		// Removal reads the same two fields as adding a member.
		string groupID				= addSharedGroupInputField.text;
		string memberID				= addMemberInputField.text;

		if (!string.IsNullOrEmpty	(groupID) && !string.IsNullOrEmpty(memberID))
		{
			RemoveMemberFromSharedGroup	(groupID, memberID);
		}
		else
		{
			Debug.Log	("SharedGroup ID is empty OR member ID is empty");
		}
	}

	//---------------------------------------
	// PRIVATE
	//---------------------------------------
	void CreateSharedGroup(string groupID)
	{
		CreateSharedGroupRequest request
									= new CreateSharedGroupRequest();
		request.SharedGroupId		= groupID;

		PlayFabClientAPI.CreateSharedGroup(request, CreateSharedGroupSuccess, PFFail);
	}

	void CreateSharedGroupSuccess(CreateSharedGroupResult result)
	{
		Debug.Log("Shared Group successfully created. ID = " + result.SharedGroupId);
	}

	void ListMembersOfSharedGroup(string groupID)
	{
		GetSharedGroupDataRequest request
									= new GetSharedGroupDataRequest();
		request.SharedGroupId		= groupID;
		request.Keys				= new List<string>();
		// GetMembers is set so the result includes the member list, which is all this screen uses.
		request.GetMembers			= true;

		PlayFabClientAPI.GetSharedGroupData(request, ListMembersOfGroupSuccess, PFFail);
	}

	void ListMembersOfGroupSuccess(GetSharedGroupDataResult result)
	{
		// Prints the members numbered from 1, as "1) ID", followed by the total count.
		for (int i=0; i<result.Members.Count; i++) 
		{
			Debug.Log((i+1) + ") " + result.Members[i]);
		}
		Debug.Log("Total members: " + result.Members.Count);
	}

	void AddMemberToSharedGroup(string groupID, string memberID)
	{
		RunCloudScriptRequest request
									= new RunCloudScriptRequest();
		request.ActionId			= "AddSharedGroupMembers";
		// The cloud script receives the group ID and the member wrapped in an array, so each call
		// handles one member.
		request.Params				= new { SharedGroupID = groupID, SharedMembers = new string[] { memberID } };

		PlayFabClientAPI.RunCloudScript(request, AddMemberToSharedGroupSuccess, PFFail);
	}

	void AddMemberToSharedGroupSuccess(RunCloudScriptResult result)
	{
		Debug.Log("Member successfully added");
	}

	void RemoveMemberFromSharedGroup(string groupID, string memberID)
	{
		RunCloudScriptRequest request
									= new RunCloudScriptRequest();
		request.ActionId			= "RemoveSharedGroupMembers";
		request.Params				= new { SharedGroupID = groupID, SharedMembers = new string[] { memberID } };

		PlayFabClientAPI.RunCloudScript(request, RemoveMemberToSharedGroupSuccess, PFFail);
	}

	void RemoveMemberToSharedGroupSuccess(RunCloudScriptResult result)
	{
		Debug.Log("Member successfully removed");
	}

	/// <summary>
	/// Shared failure handler for every request on this screen; it only logs, so the UI shows no
	/// error.
	/// </summary>
	void PFFail(PlayFabError error)
	{
		Debug.Log("Error: " + error.Error.ToString() + ", message: " + error.ErrorMessage);
	}
}
