/*
 * Decides whether a code typed by the player can be redeemed, using a JSON list of codes
 * downloaded from a URL and the list of code versions this player has already redeemed, which is
 * kept in PlayFab user data. CheckCode stores the code, starts the one-time PlayFab load of
 * redeemed versions and starts a new download of the code list. Each load sets its own flag and
 * calls TryCheckCodeGate, so whichever finishes second runs the actual check. The outcome is
 * raised as CodeRedeemable or as CodeNonredeemable with a reason text. After the caller grants the
 * reward, SetCodeRedeemed records the code's version and writes the list back.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace BrivaVia
{
	public class CodeRedeemer : MonoBehaviour 
	{
		/// <summary>
		/// The JSON at this address must hold a "Codes" array; it is downloaded again on every
		/// check.
		/// </summary>
		public string url = "http://www.gamestudio.example/Lantelin/Codes/codes_DungeonLoot.txt";

		RedeemableCodeData[] allCodesData;
		public RedeemableCodeData[] AllCodesData 
		{
			get
			{
				return allCodesData;
			}
			private set
			{
				allCodesData = value;
			}
		}

		/// <summary>
		/// Redemption is tracked by version number, not by code text, so two codes sharing a
		/// version block each other once one is redeemed.
		/// </summary>
		List<int> redeemedCodeVersions = new List<int>();
		/// <summary>
		/// Both load flags must be true before any check runs.
		/// </summary>
		bool redeemedCodesLoaded = false;

		bool codeDataLoaded = false;

		/// <summary>
		/// Callbacks read this field when they complete, so they report whichever code was passed
		/// to CheckCode most recently.
		/// </summary>
		string codeToCheck;

		/// <summary>
		/// Linear search comparing lower-cased strings, so matching ignores case; returns the first
		/// match or null. AllCodesData must already hold a downloaded list.
		/// </summary>
		public RedeemableCodeData GetCodeData(string code) 
		{
			foreach (var codeData in AllCodesData)
			{
				if (code.ToLower().Equals(codeData.code.ToLower()))
				{
					return codeData;
				}
			}
			return null;
		}

		bool initialized = false;

		/// <summary>
		/// The PlayFab load happens once per instance; UserDataFailed clears initialized so that
		/// the next CheckCode tries the load again.
		/// </summary>
		void Initialize()
		{
			if (!initialized)
			{
				initialized = true;

				redeemedCodesLoaded = false;
				codeDataLoaded = false;

				Load();
			}
		}

		public event System.Action<string> CodeRedeemable;
		public event System.Action<string, string> CodeNonredeemable;

		public void CheckCode(string code)
		{
			codeToCheck = code;

			Initialize();
			StartCoroutine(CheckCodeCoroutine());
		}

		IEnumerator CheckCodeCoroutine()
		{
			// A fresh download each call means edits to the remote list take effect on the next
			// check.
			WWW www = new WWW(url);
			yield return www;

			if (!string.IsNullOrEmpty(www.text))
			{
				bool success = false;
				var outputValue = easy.JSON.JsonDecode(www.text, ref success);
				if (success)
				{
					var ht = outputValue as System.Collections.Hashtable;
					System.Collections.ArrayList codes = (System.Collections.ArrayList)ht["Codes"];

					// The array is replaced as a whole, so GetCodeData only sees entries from the
					// latest download.
					AllCodesData = new RedeemableCodeData[codes.Count];
					for (int i = 0; i < AllCodesData.Length; i++)
					{
						var ht2 = codes[i] as System.Collections.Hashtable;

						AllCodesData[i] = new RedeemableCodeData();
						var codeData = AllCodesData[i];
						codeData.version = (int)ht2["version"];
						codeData.valid = (bool)ht2["valid"];
						codeData.testMode = (bool)ht2["testMode"];
						codeData.SetTestDevices((System.Collections.ArrayList)ht2["testDevices"]);
						codeData.code = ht2["code"].ToString();
						codeData.description = ht2["description"].ToString();
						codeData.rewardType = (int)ht2["rewardType"];
						codeData.rewardAmount = (int)ht2["rewardAmount"];
						codeData.SetPlatforms((System.Collections.ArrayList)ht2["platforms"]);
					}

					codeDataLoaded = true;
					// After the first successful PlayFab load redeemedCodesLoaded stays true, so
					// later checks run straight from here; on the first check UserDataReceived may
					// be the one that runs it.
					TryCheckCodeGate(codeToCheck);
				}
				else
				{
					Debug.LogWarning("JSON file can not be parsed! Text: " + www.text);

					if (CodeNonredeemable != null)
					{
						CodeNonredeemable(codeToCheck, "Data can not be parsed");
					}
				}
			}
			else
			{
				Debug.LogWarning("Text is null at " + url);

				if (CodeNonredeemable != null)
				{
					CodeNonredeemable(codeToCheck, "Null data");
				}
			}
		}

		/// <summary>
		/// Called from both completion paths; it does nothing until both loads have finished.
		/// </summary>
		void TryCheckCodeGate(string code)
		{
			if (codeDataLoaded && redeemedCodesLoaded)
			{
				CheckCodeData(code);
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// Filters run in order: code exists, valid flag, version not yet redeemed, test mode,
		/// platform. Only the version filter reports "Code already redeemed"; every other rejection
		/// reports "Not a valid code", and only the log line tells them apart.
		/// </summary>
		void CheckCodeData(string code)
		{
			var codeData = GetCodeData(code);
			if (codeData != null)
			{
				if (codeData.valid)
				{
					if (!redeemedCodeVersions.Contains(codeData.version))
					{
						if (TestModePass(codeData))
						{
							if (PlatformPass(codeData))
							{
								if (CodeRedeemable != null)
								{
									CodeRedeemable(code);
								}
							}
							else
							{
								Debug.Log("Code Redeemer: Filtered by Platform");

								if (CodeNonredeemable != null)
								{
									CodeNonredeemable(code, "Not a valid code");
								}
							}
						}
						else
						{
							Debug.Log("Code Redeemer: Filtered by TestMode");

							if (CodeNonredeemable != null)
							{
								CodeNonredeemable(code, "Not a valid code");
							}
						}
					}
					else
					{
						Debug.Log("Code Redeemer: Filtered by version");

						if (CodeNonredeemable != null)
						{
							CodeNonredeemable(code, "Code already redeemed");
						}
					}
				}
				else
				{
					Debug.Log("Code Redeemer: Filtered by validity");

					if (CodeNonredeemable != null)
					{
						CodeNonredeemable(code, "Not a valid code");
					}
				}

			}
			else
			{
				Debug.Log("Code Redeemer: No data found for code: " + code);

				if (CodeNonredeemable != null)
				{
					CodeNonredeemable(code, "Not a valid code");
				}
			}
		}

		/// <summary>
		/// Case-sensitive exact match against the listed platforms; an empty list rejects the code.
		/// </summary>
		private bool PlatformPass(RedeemableCodeData data) 
		{
			string platformID = GetPlatformID();
			foreach (var item in data.platforms)
			{
				if (platformID.Equals(item))
				{
					return true;
				}
			}
			return false;
		}

		string GetPlatformID() 
		{
			// The platform ID is fixed to "Android" whatever the device runs.
			return "Android";
		}

		bool TestModePass(RedeemableCodeData data) 
		{
			// Codes not in test mode pass on any device; test-mode codes pass only on devices in
			// their list.
			return !data.testMode || IsThisDeviceTestDevice(data);
		}

		bool IsThisDeviceTestDevice(RedeemableCodeData data)
		{
			string deviceID = SystemInfo.deviceUniqueIdentifier;
			foreach (var item in data.testDevices)
			{
				if (deviceID.Equals(item))
				{
					return true;
				}
			}
			return false;
		}

		public void SetCodeRedeemed(string code)
		{
			// Unknown codes are ignored. The version is appended without a duplicate check, so two
			// calls store it twice.
			RedeemableCodeData codeData = GetCodeData(code);
			if (codeData != null)
			{
				redeemedCodeVersions.Add(codeData.version);
				Save();
			}
		}

		/// <summary>
		/// Versions 3 and 7 are written as "3;7;", with a trailing separator that UserDataReceived
		/// discards.
		/// </summary>
		void Save()
		{
			string save = string.Empty;
			foreach (var item in redeemedCodeVersions)
			{
				save += item + ";";
			}
			PlayFab.ClientModels.UpdateUserDataRequest request = new PlayFab.ClientModels.UpdateUserDataRequest ();
			request.Data = new Dictionary<string, string>();
			request.Data.Add("Lantelin_CodeRedeemer_redeemedCodeVersions", save);	
			request.Permission = PlayFab.ClientModels.UserDataPermission.Public;

			PlayFab.PlayFabClientAPI.UpdateUserData(request, UserDataUpdated, UserDataUpdateFailed);
		}

		void UserDataUpdated(PlayFab.ClientModels.UpdateUserDataResult result)
		{
		}
		void UserDataUpdateFailed(PlayFab.PlayFabError error)
		{
			// The local list already holds the new version even when the write fails.
			Lantelin.TriggerPlayFabError();
		}

		void Load()
		{
			PlayFab.ClientModels.GetUserDataRequest request = new PlayFab.ClientModels.GetUserDataRequest ();
			request.Keys = new List<string> ();
			request.Keys.Add ("Lantelin_CodeRedeemer_redeemedCodeVersions");

			PlayFab.PlayFabClientAPI.GetUserData (request, UserDataReceived, UserDataFailed);
		}

		/// <summary>
		/// A stored "3;7;" splits into "3" and "7"; RemoveEmptyEntries drops the empty piece after
		/// the last separator. A missing key means nothing redeemed yet. int.Parse throws on a
		/// non-numeric piece.
		/// </summary>
		void UserDataReceived(PlayFab.ClientModels.GetUserDataResult result)
		{
			if (result.Data.ContainsKey ("Lantelin_CodeRedeemer_redeemedCodeVersions"))
			{
				redeemedCodeVersions.Clear();
				string save = result.Data ["Lantelin_CodeRedeemer_redeemedCodeVersions"].Value;
				string [] saveArray = save.Split (new char [] { ';' },  System.StringSplitOptions.RemoveEmptyEntries);
				foreach (var item in saveArray)
				{
					redeemedCodeVersions.Add(int.Parse(item));
				}
			} 
			else 
			{
				redeemedCodeVersions.Clear();
			}

			redeemedCodesLoaded = true;
			TryCheckCodeGate(codeToCheck);
		}
		/// <summary>
		/// Initialize set redeemedCodesLoaded to false before this load, so a download that
		/// completes later cannot run the check.
		/// </summary>
		void UserDataFailed(PlayFab.PlayFabError error)
		{
			Debug.Log ("Lantelin_CodeRedeemer_redeemedCodeVersions - UserData failed. Error: " + error.ErrorMessage);
			initialized = false;

			if (CodeNonredeemable != null)
			{
				CodeNonredeemable(codeToCheck, "Unable to fetch 'Redeemed code versions'");
			}
		}

		/// <summary>
		/// One entry of the "Codes" array; SetTestDevices and SetPlatforms turn each JSON list
		/// element into a string with ToString.
		/// </summary>
		public class RedeemableCodeData
		{
			public int version;
			public bool valid;
			public bool testMode;
			public string[] testDevices;
			public string code;
			public string description;
			public int rewardType;
			public int rewardAmount;
			public string[] platforms;

			public void SetTestDevices(System.Collections.ArrayList testDevicesArrayList)
			{
				testDevices = new string[testDevicesArrayList.Count];
				for (int i = 0; i < testDevicesArrayList.Count; i++)
				{
					testDevices[i] = testDevicesArrayList[i].ToString();
				}
			}

			public void SetPlatforms(System.Collections.ArrayList platformsArrayList)
			{
				platforms = new string[platformsArrayList.Count];
				for (int i = 0; i < platformsArrayList.Count; i++)
				{
					platforms[i] = platformsArrayList[i].ToString();
				}
			}
		}
	}
}
