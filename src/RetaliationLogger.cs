/*
 * Holds retaliation entries, newest first, and converts them to and from the flat string stored
 * under the RetaliationLog user data key. Each entry's fields are joined by '-', and each entry is
 * followed by ';'. Add inserts at the front and caps the list at MaxLogLength. DeserializeLog
 * replaces the whole list, so the list always mirrors the last string loaded plus later local
 * changes.
 */
using System.Collections.Generic;
using UnityEngine;

public class RetaliationLogger : MonoBehaviour
{
	/// <summary>
	/// This is the cap on stored entries; Add drops anything beyond it.
	/// </summary>
	private int MaxLogLength = 20;

	public List<RetaliationLogItem> logItems = new List<RetaliationLogItem>();

	public string SerializeLog()
	{
		string raw = string.Empty;

		foreach(RetaliationLogItem item in logItems)
		{
			// An entry becomes, for example, "A1-Red-True-False-True-150-True;". bool.ToString
			// writes "True" and "False", which bool.Parse reads back.
			raw += item.SerializeLogItem() + ";";
		}

		return raw;
	}

	public void DeserializeLog(string rawData)
	{
		logItems.Clear();

		if(rawData == null) rawData = string.Empty;
		// RemoveEmptyEntries drops the empty piece after the trailing ';', and an empty or null
		// input gives an empty list.
		string[] logs = rawData.Split(new char[]{';'}, System.StringSplitOptions.RemoveEmptyEntries);
		foreach(string rawLogItem in logs)
		{
			logItems.Add(RetaliationLogItem.DeserializeLogItem(rawLogItem));
		}
	}

	public class RetaliationLogItem
	{
		public string WarlordID { get; private set; }
		public string WarlordName { get; private set; }
		public bool IsLord { get; private set; }
		public bool IHadShield { get; private set; }
		public bool IWon { get; private set; }
		public int RubiesStolen { get; private set; }
		public bool NewLog { get; set; }

		/// <summary>
		/// The private constructor forces every entry to be built through Create.
		/// </summary>
		RetaliationLogItem () { }
		internal static RetaliationLogItem Create (string warlordID, string warlordName, bool isLord, bool iHadShield, bool iWon, int rubiesStolen, bool newLog)
		{
			return new RetaliationLogItem() { 
				WarlordID = warlordID, 
				WarlordName = warlordName, 
				IsLord = isLord, 
				IHadShield = iHadShield, 
				IWon = iWon, 
				RubiesStolen = rubiesStolen,
				NewLog = newLog
			};
		}

		internal string SerializeLogItem()
		{
			return WarlordID + "-" + WarlordName + "-" + IsLord + "-" + IHadShield + "-" + IWon + "-" + RubiesStolen + "-" + NewLog;
		}

		internal static RetaliationLogItem DeserializeLogItem(string rawData)
		{
			// The name lies between the ID and the last five fields, so it may hold dashes or be empty.
			string[] items = rawData.Split(new char[]{'-'});
			int n = items.Length;
			// With "A1-Red-Fox-True-False-True-150-True", n is 8, so the name joins 2 parts from
			// index 1 to give "Red-Fox". The ID is always the first part, so it must not contain a
			// dash. Input with fewer than 6 parts makes the count negative, and string.Join then
			// throws.
			return Create(items[0], string.Join("-", items, 1, n - 6), bool.Parse(items[n - 5]), bool.Parse(items[n - 4]), bool.Parse(items[n - 3]), int.Parse(items[n - 2]), bool.Parse(items[n - 1]));
		}
	}

	public void Add(string warlordID, string warlordName, bool isLord, bool iHadShield, bool iWon, int rubiesStolen, bool newLog)
	{
		// Inserting at index 0 keeps the newest first, so with 21 entries the one at index 20, the
		// oldest, is removed.
		logItems.Insert(0, RetaliationLogItem.Create(warlordID, warlordName, isLord, iHadShield, iWon, rubiesStolen, newLog));

		if(logItems.Count > MaxLogLength)
		{
			logItems.RemoveRange(MaxLogLength, logItems.Count - MaxLogLength);
		}
	}

	public void RemoveLog(RetaliationLogItem item)
	{
		// Removal matches by reference, so the item must come from this logger's own list.
		logItems.Remove(item);
	}
}
