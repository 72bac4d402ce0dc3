/*
 * Saves player progress and settings to the PlayFab backend, one value or small group of values
 * per public call. The user-data setters write string keys through UpdateUserData, mirror the same
 * value into the PlayFabMaster cache and show the soft connection panel. Two shared callbacks hide
 * the panel on every reply; the failure one also logs and hands off to PlayFabMaster. The display
 * name uses its own request and caches only the name the server returns. The seasonal-arena
 * methods write integer player statistics instead and can run a caller-supplied action once the
 * server confirms the write.
 */
using PlayFab;
using PlayFab.ClientModels;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The component holds no fields of its own. All state it touches lives in the PlayFabMaster and
/// ImmortalUI singletons, so both must exist before any method here is called.
/// </summary>
public class PlayFabDataSaver : MonoBehaviour
{
	/// <summary>
	/// Unlike the user-data setters below, nothing is cached before sending. The local name changes
	/// only in the success callback, and to the value the server reports back.
	/// </summary>
	public void UpdatePlayerName(string name)
	{
		var request = new UpdateUserTitleDisplayNameRequest();
		request.DisplayName = name;
		// The panel shown here is hidden by the success or failure callback, so it stays up for
		// the whole round trip.
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserTitleDisplayName(request, UpdateUserTitleDisplayNameSuccess, UpdateUserTitleDisplayNameFail);
	}

	/// <summary>
	/// PlayFab calls this once the display name has been accepted.
	/// </summary>
	void UpdateUserTitleDisplayNameSuccess(UpdateUserTitleDisplayNameResult result)
	{
		// The name from the result is cached rather than the argument passed to UpdatePlayerName,
		// so the cache holds what the server actually stored.
		PlayFabMaster.Instance._SetPlayerName(result.DisplayName);
		ImmortalUI.Instance.connectionSoftPanel.Hide();
	}

	/// <summary>
	/// The local name was never changed, so a failed rename leaves the cache as it was.
	/// </summary>
	void UpdateUserTitleDisplayNameFail(PlayFabError error)
	{
		ImmortalUI.Instance.connectionSoftPanel.Hide();
		Debug.Log("PlayFabDataSaver - UpdateUserTitleDisplayName failed. " + "Error: " + error.Error + " ErrorMessage: " + error.ErrorMessage + " HttpCode: " + error.HttpCode);
		// What the error handling does is decided in PlayFabMaster; this class only reports that a
		// call failed.
		PlayFabMaster.Instance.HandlePlayFabError();
	}

	/// <summary>
	/// Sets up the pattern shared by every user-data setter that follows: a fresh request holding
	/// one key, written as Public. The value is cached in PlayFabMaster first, then the panel is
	/// shown, then the request is sent.
	/// </summary>
	public void UpdateData_PlayerLevel(int lvl)
	{
		var request = new UpdateUserDataRequest();
		// Each call builds a new dictionary, so Add never meets a key that is already there.
		request.Data = new Dictionary<string, string>();
		// Concatenating with an empty string turns the int into its decimal text, so level 12 is
		// stored as "12".
		request.Data.Add("PlayerLevel", "" + lvl);
		// Public permission lets other players read this key, not only its owner.
		request.Permission = UserDataPermission.Public;
		// The cache is updated before the server answers and is not reverted in the failure
		// callback. If a write fails, the local value and the stored value can differ.
		PlayFabMaster.Instance._SetPlayerLevel(lvl);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		// Only the keys in Data are written; the player's other data keys are left as they are.
		// Both callbacks are shared by every UpdateUserData call in this class.
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}

	public void UpdateData_PlayerExp(int exp)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("Exp", "" + exp);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetExp(exp);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}

	/// <summary>
	/// A bool concatenated into a string gives "True" or "False" with a capital letter, and that
	/// exact text is stored.
	/// </summary>
	public void UpdateData_LoginRewardEnabled(bool enabled)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("LoginRewardEnabled", "" + enabled);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetLoginRewardEnabled(enabled);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}

	/// <summary>
	/// Same single-key pattern, stored under "AdSpinEnabled".
	/// </summary>
	public void UpdateAdSpinEnabled(bool enabled)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("AdSpinEnabled", "" + enabled);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetAdSpinEnabled(enabled);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}

	/// <summary>
	/// Stores the count as decimal text under "SpinsSpinned", after caching it.
	/// </summary>
	public void UpdateSpinsSpinned(int amount)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("SpinsSpinned", "" + amount);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetSpinsSpinned(amount);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}

	/// <summary>
	/// Stores the flag as "True" or "False" under "GenerateNewBazaarDeals".
	/// </summary>
	public void UpdateGenerateNewBazaarDeals(bool generateNew)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("GenerateNewBazaarDeals", "" + generateNew);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetGenerateNewBazaarDeals(generateNew);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}

	/// <summary>
	/// Writes two keys in one request, so both arrays reach the server together or not at all.
	/// Nothing here checks that the two arrays have the same length.
	/// </summary>
	public void UpdateBazaarDeals(int[] dealIDs, bool[] soldOuts)
	{
		string dealIDsString = "";
		// Joins the IDs with ";" and places no separator after the last one. For {3, 7, 12} this
		// gives "3;7;12", an empty array gives "", and a null array throws before anything is
		// cached or sent.
		for (int i = 0; i < dealIDs.Length; i++)
		{
			dealIDsString += dealIDs[i];
			if (i < dealIDs.Length - 1)
				dealIDsString += ";";
		}
		string soldOutsString = "";
		for (int i = 0; i < soldOuts.Length; i++)
		{
			// Each bool is appended as "True" or "False", so {true, false} becomes "True;False".
			soldOutsString += soldOuts[i];
			if (i < soldOuts.Length - 1)
				soldOutsString += ";";
		}
		
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		// Both keys belong to the same dictionary, so they are sent as one update.
		request.Data.Add("BazaarDealIDs", dealIDsString);
		request.Data.Add("BazaarDealSoldOuts", soldOutsString);
		request.Permission = UserDataPermission.Public;
		// The caller's arrays are passed straight to the cache after the strings have been built
		// from them.
		PlayFabMaster.Instance._SetBazaarDealIDs(dealIDs);
		PlayFabMaster.Instance._SetBazaarDealSoldOuts(soldOuts);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}

	/// <summary>
	/// The deck string is stored exactly as given, with no parsing or checking. Its format is
	/// whatever the caller produces.
	/// </summary>
	public void UpdateCardDeckString(string cardsString)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("CardDeck", cardsString);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetCardDeckString(cardsString);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}

	/// <summary>
	/// Same as the card deck, but stored under "CardBuild".
	/// </summary>
	public void UpdateCardBuildString(string cardsString)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("CardBuild", cardsString);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetCardBuildString(cardsString);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}

	/// <summary>
	/// The token string is stored and cached as given, with no check on its format.
	/// </summary>
	public void UpdateTokensInBagString(string tokensString)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("TokensInBag", tokensString);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetTokensInBagString(tokensString);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}

	/// <summary>
	/// Stores the flag as "True" or "False" under "GemsDrawnLegendary".
	/// </summary>
	public void UpdateGemsDrawnLegendary(bool drawn)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("GemsDrawnLegendary", "" + drawn);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetGemsDrawnLegendary(drawn);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}

	/// <summary>
	/// Indices are joined with ";" in the same way as the bazaar IDs, so {0, 2} is stored as "0;2".
	/// </summary>
	public void UpdateClaimedDailyQuests(int[] indices)
	{
		string indicesString = "";
		for (int i = 0; i < indices.Length; i++)
		{
			indicesString += indices[i];
			if (i < indices.Length - 1)
				indicesString += ";";
		}

		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("ClaimedDailyQuests", indicesString);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetClaimedDailyQuests(indices);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}

	/// <summary>
	/// Each quest gets its own key, so saving one quest's stars leaves the other quests' stored
	/// stars untouched.
	/// </summary>
	public void UpdateCampaignStars(int quest, int[] stars)
	{
		string starsString = "";
		for (int i = 0; i < stars.Length; i++)
		{
			starsString += stars[i];
			if (i < stars.Length - 1)
				starsString += ";";
		}

		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		// The quest number is appended to the key name: quest 2 writes "CampaignStars_Quest2". The
		// stars are joined as, for example, {3, 1, 0} giving "3;1;0".
		request.Data.Add("CampaignStars_Quest" + quest, starsString);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetCampaignStars(quest, stars);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}

	/// <summary>
	/// This setter and the thirteen after it differ only in the numeric suffix of the key and of
	/// the PlayFabMaster setter. Each one writes a single "True" or "False" flag.
	/// </summary>
	public void UpdateStarChestOpened_10(bool opened)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("StarChestOpened_10", "" + opened);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetStarChestOpened_10(opened);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}
	public void UpdateStarChestOpened_20(bool opened)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("StarChestOpened_20", "" + opened);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetStarChestOpened_20(opened);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}
	public void UpdateStarChestOpened_30(bool opened)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("StarChestOpened_30", "" + opened);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetStarChestOpened_30(opened);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}
	public void UpdateStarChestOpened_40(bool opened)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("StarChestOpened_40", "" + opened);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetStarChestOpened_40(opened);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}
	public void UpdateStarChestOpened_50(bool opened)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("StarChestOpened_50", "" + opened);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetStarChestOpened_50(opened);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}
	public void UpdateStarChestOpened_60(bool opened)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("StarChestOpened_60", "" + opened);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetStarChestOpened_60(opened);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}
	public void UpdateStarChestOpened_70(bool opened)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("StarChestOpened_70", "" + opened);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetStarChestOpened_70(opened);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}
	public void UpdateStarChestOpened_80(bool opened)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("StarChestOpened_80", "" + opened);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetStarChestOpened_80(opened);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}
	public void UpdateStarChestOpened_90(bool opened)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("StarChestOpened_90", "" + opened);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetStarChestOpened_90(opened);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}
	public void UpdateStarChestOpened_100(bool opened)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("StarChestOpened_100", "" + opened);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetStarChestOpened_100(opened);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}
	public void UpdateStarChestOpened_110(bool opened)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("StarChestOpened_110", "" + opened);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetStarChestOpened_110(opened);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}
	public void UpdateStarChestOpened_120(bool opened)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("StarChestOpened_120", "" + opened);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetStarChestOpened_120(opened);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}
	public void UpdateStarChestOpened_130(bool opened)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("StarChestOpened_130", "" + opened);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetStarChestOpened_130(opened);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}
	public void UpdateStarChestOpened_140(bool opened)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("StarChestOpened_140", "" + opened);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetStarChestOpened_140(opened);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}

	/// <summary>
	/// Stores the bonus as decimal text under "GoldTributeBonus".
	/// </summary>
	public void UpdateGoldTributeBonus(int value)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("GoldTributeBonus", "" + value);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetGoldTributeBonus(value);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}

	/// <summary>
	/// Same as the gold bonus, stored under "XpTributeBonus".
	/// </summary>
	public void UpdateXpTributeBonus(int value)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("XpTributeBonus", "" + value);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetXpTributeBonus(value);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}

	/// <summary>
	/// Six numbered setters share this shape, one "OneTimePurchaseBought_N" key each, holding
	/// "True" or "False".
	/// </summary>
	public void UpdateOneTimePurchaseBought_1(bool bought)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("OneTimePurchaseBought_1", "" + bought);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetOneTimePurchaseBought_1(bought);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}
	public void UpdateOneTimePurchaseBought_2(bool bought)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("OneTimePurchaseBought_2", "" + bought);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetOneTimePurchaseBought_2(bought);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}
	public void UpdateOneTimePurchaseBought_3(bool bought)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("OneTimePurchaseBought_3", "" + bought);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetOneTimePurchaseBought_3(bought);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}
	public void UpdateOneTimePurchaseBought_4(bool bought)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("OneTimePurchaseBought_4", "" + bought);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetOneTimePurchaseBought_4(bought);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}
	public void UpdateOneTimePurchaseBought_5(bool bought)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("OneTimePurchaseBought_5", "" + bought);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetOneTimePurchaseBought_5(bought);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}
	public void UpdateOneTimePurchaseBought_6(bool bought)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("OneTimePurchaseBought_6", "" + bought);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetOneTimePurchaseBought_6(bought);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}

	/// <summary>
	/// Joins the claimed flags with ";", so three entries give text such as "True;False;True",
	/// stored under "QuestChests_Claimed".
	/// </summary>
	public void UpdateQuestChestClaimed(bool[] claimed)
	{
		string claimedString = "";
		for (int i = 0; i < claimed.Length; i++)
		{
			claimedString += claimed[i];
			if (i < claimed.Length - 1)
				claimedString += ";";
		}

		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("QuestChests_Claimed", claimedString);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetQuestChestsClaimed(claimed);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}

	public void UpdateTutorialChunkStatus(string[] statuses)
	{
		string statusesString = "";
		for (int i = 0; i < statuses.Length; i++)
		{
			// Each status is upper-cased before joining, so "done" is stored as "DONE". A null
			// element throws here, before anything is cached or sent.
			statusesString += statuses[i].ToUpper();
			if (i < statuses.Length - 1)
				statusesString += ";";
		}

		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("Tutorial_Chunks", statusesString);
		request.Permission = UserDataPermission.Public;
		// The cache receives the original array, not the upper-cased text, so its case can differ
		// from what the server stores.
		PlayFabMaster.Instance._SetTutorialChunkStatuses(statuses);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}

	/// <summary>
	/// Stores the entry count as decimal text under "ArenaEntries".
	/// </summary>
	public void UpdateArenaEntries(int value)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("ArenaEntries", "" + value);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetArenaEntries(value);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}

	/// <summary>
	/// Stores the flag as "True" or "False" under "ArenaRewardClaimed".
	/// </summary>
	public void UpdateArenaRewardClaimed(bool claimed)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("ArenaRewardClaimed", "" + claimed);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetArenaRewardClaimed(claimed);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}

	/// <summary>
	/// Stores the flag as "True" or "False" under "IsLord".
	/// </summary>
	public void UpdateIsLord(bool isLord)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("IsLord", "" + isLord);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetIsLord(isLord);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}

	/// <summary>
	/// Written with the same Public permission and the same cache-first order as the other flags.
	/// </summary>
	public void UpdateCheaterFlag(bool cheater)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("CheaterFlag", "" + cheater);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetCheaterFlag(cheater);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}

	/// <summary>
	/// Two offer flags follow, each a "True" or "False" value under its own key.
	/// </summary>
	public void UpdateOfferOffered_Sale90(bool offered)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("OfferOffered_Sale90", "" + offered);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetOfferOffered_Sale90(offered);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}
	public void UpdateOfferOffered_2ndMyth(bool offered)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("OfferOffered_2ndMyth", "" + offered);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetOfferOffered_2ndMyth(offered);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}

	/// <summary>
	/// Stores the level as decimal text under "RubyMineLvl".
	/// </summary>
	public void UpdateRubyMineLvl(int lvl)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("RubyMineLvl", "" + lvl);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetRubyMineLvl(lvl);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}

	/// <summary>
	/// Same as the mine level, stored under "RubyStorageLvl".
	/// </summary>
	public void UpdateRubyStorageLvl(int lvl)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("RubyStorageLvl", "" + lvl);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetRubyStorageLvl(lvl);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}

	/// <summary>
	/// Takes a List rather than an array, so the loop uses Count; the joining is the same, so {4,
	/// 9} is stored as "4;9".
	/// </summary>
	public void UpdateRaidsMarketSoldOut(List<int> soldOuts)
	{
		string soldOutString = "";
		for (int i = 0; i < soldOuts.Count; i++)
		{
			soldOutString += soldOuts[i];
			if (i < soldOuts.Count - 1)
				soldOutString += ";";
		}

		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("RaidsMarketSoldOuts", soldOutString);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetRaidsMarketSoldOuts(soldOuts);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}

	/// <summary>
	/// The long is stored as decimal text of its full 64-bit value, so it does not lose range the
	/// way an int would.
	/// </summary>
	public void UpdateRaidsShieldExpiration(long expiration)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("RaidsShieldExpiration", "" + expiration);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetRaidsShieldExpiration(expiration);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}

	/// <summary>
	/// Stores the flag as "True" or "False" under "RaidsShieldUnlocked".
	/// </summary>
	public void UpdateRaidsShieldUnlocked(bool unlocked)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("RaidsShieldUnlocked", "" + unlocked);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetRaidsShieldUnlocked(unlocked);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}

	/// <summary>
	/// Stores the flag as "True" or "False" under "RetaliationUnlocked".
	/// </summary>
	public void UpdateRetaliationUnlocked(bool unlocked)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("RetaliationUnlocked", "" + unlocked);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetRetaliationUnlocked(unlocked);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}

	/// <summary>
	/// The enum is stored and cached as its underlying int, not its name. Reordering or renumbering
	/// CHAT_STATUS would change how existing stored values are read.
	/// </summary>
	public void UpdateChatStatus(CHAT_STATUS status)
	{
		var request = new UpdateUserDataRequest();
		request.Data = new Dictionary<string, string>();
		request.Data.Add("ChatStatus", "" + (int)status);
		request.Permission = UserDataPermission.Public;
		PlayFabMaster.Instance._SetChatStatus((int)status);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
	}

	/// <summary>
	/// The same callback serves every UpdateUserData request, so it only hides the panel and cannot
	/// tell which key was saved.
	/// </summary>
	void UpdateUserDataSuccess(UpdateUserDataResult result)
	{
		ImmortalUI.Instance.connectionSoftPanel.Hide();
	}

	/// <summary>
	/// The same callback serves every UpdateUserData request, so the log cannot say which key
	/// failed. The cached value set before sending is left as it was.
	/// </summary>
	void UpdateUserDataFail(PlayFabError error)
	{
		ImmortalUI.Instance.connectionSoftPanel.Hide();
		Debug.Log("PlayFabDataSaver - UpdateUserData failed. " + "Error: " + error.Error + " ErrorMessage: " + error.ErrorMessage + " HttpCode: " + error.HttpCode);
		PlayFabMaster.Instance.HandlePlayFabError();
	}

	#region SEASONAL ARENA

	/// <summary>
	/// Writes a player statistic instead of user data. The statistic's name comes from the season
	/// string, and OnSuccess runs only after the server confirms the write.
	/// </summary>
	public void UpdateArenaSeasonValor(string arenaSeason, int valor, System.Action OnSuccess = null)
	{
		var request = new UpdateUserStatisticsRequest();
		request.UserStatistics = new Dictionary<string, int>();
		// The name is built by appending "_Valor" to the season string, so season "S3" writes
		// "S3_Valor". The value is the raw int.
		request.UserStatistics.Add(arenaSeason + "_Valor", valor);
		// As with user data, the valor is cached before the server answers and is not rolled back
		// if the write fails.
		PlayFabMaster.Instance._SetValor(valor);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		// Each request hands its own callback on, as a later request may start before this one answers.
		PlayFabClientAPI.UpdateUserStatistics(request, result => UpdateUserStatisticsSuccess(result, OnSuccess), UpdateUserStatisticsFail);
	}

	/// <summary>
	/// Nothing is cached locally for this statistic; it is only sent to the server.
	/// </summary>
	public void UpdateStatisticsLatestCampaignLevel(int quest, int level, System.Action OnSuccess = null)
	{
		var request = new UpdateUserStatisticsRequest();
		request.UserStatistics = new Dictionary<string, int>();
		// Packs both numbers into one int as quest times 100 plus level, so quest 3 level 7
		// becomes 307. The two stay separable only while level is between 0 and 99.
		request.UserStatistics.Add("LatestCampaignLevel", quest * 100 + level);
		ImmortalUI.Instance.connectionSoftPanel.Show();
		PlayFabClientAPI.UpdateUserStatistics(request, result => UpdateUserStatisticsSuccess(result, OnSuccess), UpdateUserStatisticsFail);
	}

	/// <summary>
	/// The action is handed in per request by the lambdas above, not read from a field.
	/// </summary>
	void UpdateUserStatisticsSuccess(UpdateUserStatisticsResult result, System.Action OnStatisticsSuccessAction)
	{
		ImmortalUI.Instance.connectionSoftPanel.Hide();
		// OnSuccess defaults to null, so the check lets callers that pass no action still finish
		// cleanly.
		if (OnStatisticsSuccessAction != null)
			OnStatisticsSuccessAction();
	}

	/// <summary>
	/// On failure no caller action is run. The panel is hidden and the error goes to PlayFabMaster,
	/// the same as for the other requests.
	/// </summary>
	void UpdateUserStatisticsFail(PlayFabError error)
	{
		ImmortalUI.Instance.connectionSoftPanel.Hide();
		Debug.Log("PlayFabDataSaver - UpdateUserStatisticsFail. " + "Error: " + error.Error + " ErrorMessage: " + error.ErrorMessage + " HttpCode: " + error.HttpCode);
		PlayFabMaster.Instance.HandlePlayFabError();
	}

	#endregion

}
