/*
 * Shows the raids in which other players took this player's rubies, then marks them as read on the
 * server. Show builds text from entries flagged NewLog and adds their stolen rubies to a stat. It
 * then clears the flags and uploads the serialized log as public user data under RetaliationLog,
 * keeping a soft connection panel up until the request returns.
 */
using UnityEngine;
using BrivaVia;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using PlayFab.ClientModels;
using System;
using PlayFab;

public class RaidedLog : MonoBehaviour 
{
	// FIELDS: ---------------------------------------
	public GameObject panel;
	public UnityEngine.UI.Text logText;
	//-----------------------------------------------

	// PUBLIC METHODS: -----------------------------
	public void Show(RetaliationLogger logger)
	{
		Refresh(logger);
		// Must follow Refresh. It clears NewLog on every entry, so running it first would leave
		// the text empty and the stat unchanged.
		SaveLogAsSeen(logger);
		panel.SetActive(true);
	}
	
	public void Hide()
	{
		panel.SetActive(false);
	}
	//---------------------------------------------
	
	
	// PRIVATE METHODS: ------------------------------------
	private void Refresh(RetaliationLogger logger)
	{
		int totalRubies = 0;
		
		string text = string.Empty;
		foreach(RetaliationLogger.RetaliationLogItem item in logger.logItems)
		{
			if(item.NewLog)
			{
				// Prepending puts later list entries above earlier ones: with entries A then B,
				// the text reads B, then A.
				text = GetLogText(item) + "\n" + text;
				totalRubies += item.RubiesStolen;
			}
		}
		
		logText.text = text;

		// Only entries still flagged new are counted, and their flags are cleared right after. A
		// later Show of the same logger therefore does not count them again.
		Lantelin.Stats.rubiesRobbedOf.Add(totalRubies);
	}
	
	private string GetLogText(RetaliationLogger.RetaliationLogItem item)
	{
		string text = string.Empty;
		if(item.IsLord)
		{
			text = I2.Loc.ScriptLocalization.MP_Raids_RaidedLog.Log_M;
		}
		else
		{
			text = I2.Loc.ScriptLocalization.MP_Raids_RaidedLog.Log_F;
		}
		
		// The localized template holds {NAME} and {AMOUNT} placeholders. The lord flag picks both
		// the template and the name colour.
		text = text.Replace("{NAME}", GetWarlordName(item.IsLord, item.WarlordName));
		text = text.Replace("{AMOUNT}", "" + item.RubiesStolen);
		
		return text;
	}
	
	private string GetWarlordName(bool isLord, string name)
	{
		if(isLord)
		{
			return "<color=#55C912>Warlord " + name + "</color>";
		}
		else
		{
			return "<color=#FF7979>Warlady " + name + "</color>";
		}
	}
	
	private void SaveLogAsSeen(RetaliationLogger logger)
	{
		foreach(RetaliationLogger.RetaliationLogItem item in logger.logItems)
		{
			item.NewLog = false;
		}
		
		SaveRetaliationLog(logger.SerializeLog());
	}
	
	
	private void SaveRetaliationLog(string log)
	{
		UpdateUserDataRequest request = new UpdateUserDataRequest 
		{
			Data = new Dictionary<string, string> 
			{
				{ "RetaliationLog", log }
			},
			Permission = UserDataPermission.Public
		};
		
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, SaveRetaliationLogSuccess, PFFail);
	}
	
	private void SaveRetaliationLogSuccess(UpdateUserDataResult result)
	{
		ImmortalUI.Instance.connectionSoftPanel.Hide();
	}
	
	private void PFFail(PlayFabError error)
	{
		ImmortalUI.Instance.connectionSoftPanel.Hide();
		PlayFabMaster.Instance.HandlePlayFabError();
	}
	//-------------------------------------------------------
}
