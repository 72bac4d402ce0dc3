/*
 * Fetches a single message as JSON and decides whether this player should see it, by comparing its
 * version with the last version the player resolved, stored in PlayFab user data. As in the code
 * redeemer, the download and the PlayFab load complete on their own and each calls
 * TryToCheckMessageData, so the second to finish runs CheckMessageData. The outcome is
 * NewMessageDetected or NoMessageDetected. SetCurrentMessageAsResolved stores the shown version
 * through the LastResolvedVersion setter, which saves it at once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace BrivaVia
{	
	public class Messenger : MonoBehaviour 
	{
		/// <summary>
		/// Each instance keeps its own saved version, because the PlayFab key includes the
		/// GameObject's name.
		/// </summary>
		public string messageUrl = "http://www.gamestudio.example/Lantelin/Messaging/message_all.txt";

		public event System.Action<Messenger> NewMessageDetected;
		public event System.Action NoMessageDetected;

		MessageData data;
		public MessageData Data 
		{
			get
			{
				return data;
			}
			private set
			{
				data = value;
			}
		}

		int lastResolvedVersion;
		/// <summary>
		/// The getter triggers the load; the setter writes to PlayFab immediately. With nothing
		/// saved the value is 0, so a message needs version 1 or above to show.
		/// </summary>
		int LastResolvedVersion 
		{
			get
			{
				Initialize();
				return lastResolvedVersion;
			}
			set
			{
				lastResolvedVersion = value;
				Save();
			}
		}

		bool messageDataLoaded = false;
		bool lastResolvedVersionLoaded = false;

		bool initialized = false;

		void Initialize()
		{
			if (!initialized)
			{
				initialized = true;

				lastResolvedVersionLoaded = false;
				messageDataLoaded = false;

				Load();
			}
		}

		public void CheckNewMessage()
		{
			Initialize();
			StartCoroutine(CheckNewMessageCoroutine());
		}

		IEnumerator CheckNewMessageCoroutine()
		{
			WWW www = new WWW(messageUrl);
			yield return www;

			if (!string.IsNullOrEmpty(www.text))
			{
				bool success = false;
				var outputValue = easy.JSON.JsonDecode(www.text, ref success);
				if (success)
				{
					var ht = outputValue as System.Collections.Hashtable;
					Data = new MessageData();
					Data.version = (int)ht["version"];
					Data.valid = (bool)ht["valid"];
					Data.testMode = (bool)ht["testMode"];
					Data.SetTestDevices((System.Collections.ArrayList)ht["testDevices"]);
					Data.subject = ht["subject"].ToString();
					Data.body = ht["body"].ToString();
					Data.useReward = (bool)ht["useReward"];
					Data.rewardTier = (int)ht["rewardTier"];
					Data.useLink = (bool)ht["useLink"];
					Data.link_title = ht["link_title"].ToString();
					Data.link_iOS = ht["link_iOS"].ToString();
					Data.link_GooglePlay = ht["link_GooglePlay"].ToString();
					Data.link_other = ht["link_other"].ToString();
					Data.SetPlatforms((System.Collections.ArrayList)ht["platforms"]);

					messageDataLoaded = true;
					TryToCheckMessageData();
				}		
				else
				{
					Debug.LogWarning("JSON file can not be parsed! Text: " + www.text);

					if (NoMessageDetected != null)
					{
						NoMessageDetected();
					}
				}			
			}
			else
			{
				Debug.LogWarning("Text is null at " + messageUrl);

				if (NoMessageDetected != null)
				{
					NoMessageDetected();
				}
			}
		}

		void TryToCheckMessageData()
		{
			if (messageDataLoaded && lastResolvedVersionLoaded)
			{
				CheckMessageData();
			}
			else
			{
				return;
			}		
		}

		void CheckMessageData()
		{
			if (Data.valid)
			{
				// Strict comparison: a message with the same version as the resolved one counts as
				// already seen.
				if (LastResolvedVersion < Data.version)
				{
					if (TestModePass())
					{
						if (PlatformPass())
						{
							if (NewMessageDetected != null)
							{
								NewMessageDetected(this);
							}
						}
						else
						{
							Debug.Log("Messanger: Filtered by Platform");

							if (NoMessageDetected != null)
							{
								NoMessageDetected();
							}
						}
					}
					else
					{
						Debug.Log("Messanger: Filtered by TestMode");

						if (NoMessageDetected != null)
						{
							NoMessageDetected();
						}
					}
				}
				else
				{
					Debug.Log("Messanger: Filtered by version");

					if (NoMessageDetected != null)
					{
						NoMessageDetected();
					}
				}
			}
			else
			{
				Debug.Log("Messanger: Filtered by validity");

				if (NoMessageDetected != null)
				{
					NoMessageDetected();
				}
			}
		}
			
		private bool PlatformPass() 
		{
			// Exact, case-sensitive match against the listed platforms; an empty list filters the
			// message out.
			string platformID = GetPlatformID();
			foreach (var item in Data.platforms)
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

		bool TestModePass() 
		{
			// Messages not in test mode pass on any device; test-mode messages pass only on
			// devices whose unique identifier is listed.
			return !Data.testMode || IsThisDeviceTestDevice();
		}

		bool IsThisDeviceTestDevice()
		{
			string deviceID = SystemInfo.deviceUniqueIdentifier;
			foreach (var item in Data.testDevices)
			{
				if (deviceID.Equals(item))
				{
					return true;
				}
			}
			return false;
		}

		public void SetCurrentMessageAsResolved()
		{
			// Needs Data from a completed download; afterwards this version and any lower one are
			// filtered out.
			LastResolvedVersion = Data.version;
		}

		public void OpenMessageLink()
		{
			if (!string.IsNullOrEmpty(GetMessageLink()))
			{
				Application.OpenURL(GetMessageLink());
			}
		}

		string GetMessageLink()
		{
			// Always the Google Play link of the message.
			return Data.link_GooglePlay;
		}

		void Save()
		{
			PlayFab.ClientModels.UpdateUserDataRequest request = new PlayFab.ClientModels.UpdateUserDataRequest ();
			request.Data = new Dictionary<string, string>();
			// The version is stored as decimal text, read back with int.Parse.
			request.Data.Add("Lantelin_Messenger_" + gameObject.name + "_version", "" + lastResolvedVersion);	
			request.Permission = PlayFab.ClientModels.UserDataPermission.Public;

			PlayFab.PlayFabClientAPI.UpdateUserData(request, UserDataUpdated, UserDataUpdateFailed);
		}

		void UserDataUpdated(PlayFab.ClientModels.UpdateUserDataResult result)
		{
		}
		/// <summary>
		/// A failed write is ignored; the in-memory version still stops the message for this
		/// session.
		/// </summary>
		void UserDataUpdateFailed(PlayFab.PlayFabError error)
		{
		}

		void Load()
		{
			PlayFab.ClientModels.GetUserDataRequest request = new PlayFab.ClientModels.GetUserDataRequest ();
			request.Keys = new List<string> ();
			request.Keys.Add ("Lantelin_Messenger_" + gameObject.name + "_version");

			PlayFab.PlayFabClientAPI.GetUserData (request, UserDataReceived, UserDataFailed);
		}

		void UserDataReceived(PlayFab.ClientModels.GetUserDataResult result)
		{
			// A missing key leaves the value unchanged, 0 on first use.
			if (result.Data.ContainsKey ("Lantelin_Messenger_" + gameObject.name + "_version"))
			{
				lastResolvedVersion = int.Parse(result.Data ["Lantelin_Messenger_" + gameObject.name + "_version"].Value);
			}

			lastResolvedVersionLoaded = true;
			TryToCheckMessageData();
		}
		void UserDataFailed(PlayFab.PlayFabError error)
		{
			Debug.Log ("Lantelin_Messenger_" + gameObject.name + " - UserData failed. Error: " + error.ErrorMessage);
			// Initialize set lastResolvedVersionLoaded to false before this load, so a download
			// that completes later cannot run the check; the next CheckNewMessage retries the
			// load.
			initialized = false;

			if (NoMessageDetected != null)
			{
				NoMessageDetected();
			}
		}

		/// <summary>
		/// One message as read from the JSON; SetTestDevices and SetPlatforms turn each list
		/// element into a string with ToString.
		/// </summary>
		public class MessageData
		{
			public int version;
			public bool valid;
			public bool testMode;
			public string[] testDevices;
			public string subject;
			public string body;
			public bool useReward;
			public int rewardTier;
			public bool useLink;
			public string link_title;
			public string link_iOS;
			public string link_GooglePlay;
			public string link_other;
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
