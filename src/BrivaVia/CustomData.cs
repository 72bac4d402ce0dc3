/*
 * Downloads a JSON document of four arrays of custom values (bools, ints, floats, strings) once
 * per instance and exposes them as Data. IsReady becomes true only after all four arrays parse; on
 * any failure Data stays null and IsReady stays false. Reading LoadingCustomData or IsReady calls
 * Initialize, so asking before Start already begins the download.
 */
using UnityEngine;
using System.Collections;

namespace BrivaVia
{
	public class CustomData : MonoBehaviour 
	{
		public string customDataUrl = "http://www.gamestudio.example/Lantelin/CustomData/customData_DungeonLoot.txt";

		CustomDataData data;
		public CustomDataData Data 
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

		/// <summary>
		/// Starts true so callers see loading from the start until the coroutine ends.
		/// </summary>
		bool loadingCustomData = true;
		public bool LoadingCustomData
		{
			get
			{
				Initialize();
				return loadingCustomData;
			}
			private set
			{
				Initialize();
				loadingCustomData = value;
			}
		}

		bool isReady;
		public bool IsReady
		{
			get
			{
				Initialize();
				return isReady;
			}
			private set
			{
				Initialize();
				isReady = value;
			}
		}

		bool initialized = false;

		void Initialize()
		{
			if (!initialized)
			{
				// initialized must be set before IsReady is assigned, because the IsReady setter
				// calls Initialize again and this flag is what stops the recursion.
				initialized = true;

				IsReady = false;

				LoadCustomData();
			}
		}

		void Start()
		{
			Initialize();
		}

		void LoadCustomData()
		{
			StartCoroutine(LoadCustomDataCoroutine());
		}

		IEnumerator LoadCustomDataCoroutine()
		{
			LoadingCustomData = true;

			WWW www = new WWW(customDataUrl);
			yield return www;

			if (!string.IsNullOrEmpty(www.text))
			{
				bool success = false;
				var outputValue = easy.JSON.JsonDecode(www.text, ref success);
				if (success)
				{
					var ht = outputValue as System.Collections.Hashtable;

					// A missing key or an element that fails to parse throws here and the whole
					// Data is discarded, so there is never a partly filled object.
					try
					{
						Data = new CustomDataData();
						Data.SetCustomBools((System.Collections.ArrayList)ht["customBools"]);
						Data.SetCustomInts((System.Collections.ArrayList)ht["customInts"]);
						Data.SetCustomFloats((System.Collections.ArrayList)ht["customFloats"]);
						Data.SetCustomStrings((System.Collections.ArrayList)ht["customStrings"]);

						IsReady = true;
					}
					catch (System.Exception e)
					{
						Data = null;
						Debug.LogWarning("JSON file does not hold the custom data! Error: " + e.Message + " Text: " + www.text);
					}
				}
				else
				{
					Debug.LogWarning("JSON file can not be parsed! Text: " + www.text);
				}
			}
			else
			{
				Debug.LogWarning("Text is null at " + customDataUrl);
			}

			// The loading flag is cleared on every path, success or failure.
			www.Dispose();
			LoadingCustomData = false;
		}

		/// <summary>
		/// Arrays start empty rather than null, so a fresh instance can be read without null
		/// checks.
		/// </summary>
		public class CustomDataData
		{
			public bool[] custom_bools = new bool[0];
			public int[] custom_ints = new int[0];
			public float[] custom_floats = new float[0];
			public string[] custom_strings = new string[0];

			public void SetCustomBools(System.Collections.ArrayList dataList)
			{
				custom_bools = new bool[dataList.Count];
				for (int i = 0; i < dataList.Count; i++)
				{
					custom_bools[i] = bool.Parse(dataList[i].ToString());
				}
			}

			public void SetCustomInts(System.Collections.ArrayList dataList)
			{
				custom_ints = new int[dataList.Count];
				for (int i = 0; i < dataList.Count; i++)
				{
					custom_ints[i] = int.Parse(dataList[i].ToString());
				}
			}

			public void SetCustomFloats(System.Collections.ArrayList dataList)
			{
				custom_floats = new float[dataList.Count];
				for (int i = 0; i < dataList.Count; i++)
				{
					// float.Parse uses the current culture's number format, so the decimal
					// separator the text needs depends on the device settings.
					custom_floats[i] = float.Parse(dataList[i].ToString());
				}
			}

			public void SetCustomStrings(System.Collections.ArrayList dataList)
			{
				custom_strings = new string[dataList.Count];
				for (int i = 0; i < dataList.Count; i++)
				{
					custom_strings[i] = dataList[i].ToString();
				}
			}
		}
	}
}
