/*
 * Holds one row of level reward data, built from string cells, parsed into typed fields, then read
 * back as strings. The constructor trims the card text and parses the token flag and each integer
 * with TryParse, logging an error and leaving the field at its default when a cell fails to parse.
 * The indexer, GetStringDataByIndex and GetStringData read the same eight fields by column
 * position or by column name, and ToString joins them all.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Google2u;

namespace Google2u
{
	[System.Serializable]
	
	public class LevelRewardsRow : IGoogle2uRow
	{	
		
		public string _CardReward;
		
		public bool _TokenReward;
		
		public int _GoldReward;
		
		public int _GemsReward;
		
		public int _DustReward;
		
		public int _XPReward;
		
		public int _TributeBonusGold;
		
		public int _TributeBonusXP;
		
		private static Dictionary<string, int> pc;
		
		public LevelRewardsRow( string __ID, string __CardReward, string __TokenReward, string __GoldReward, string __GemsReward, string __DustReward, string __XPReward, string __TributeBonusGold, string __TributeBonusXP )
		{
			_CardReward = __CardReward.Trim();
			bool tokenReward;
			// bool.TryParse accepts "true" or "false" in any letter case, so a cell such as "1" or
			// "yes" fails, leaves the flag false and only logs.
			if (bool.TryParse (__TokenReward, out tokenReward)) {
				_TokenReward = tokenReward;
			}
			else
			{
				Debug.LogError("Failed To Convert _TokenReward string: "+__TokenReward+" to bool");
			}
			int goldReward;
			// For example "250" stores 250, while "2.5" or an empty cell fails, leaves the field
			// at 0 and logs, and construction carries on with the next cell.
			if (int.TryParse (__GoldReward, out goldReward)) {
				_GoldReward = goldReward;
			}
			else
			{
				Debug.LogError("Failed To Convert _GoldReward string: "+__GoldReward+" to int");
			}
			int gemsReward;
			if (int.TryParse (__GemsReward, out gemsReward)) {
				_GemsReward = gemsReward;
			}
			else
			{
				Debug.LogError("Failed To Convert _GemsReward string: "+__GemsReward+" to int");
			}
			int dustReward;
			if (int.TryParse (__DustReward, out dustReward)) {
				_DustReward = dustReward;
			}
			else
			{
				Debug.LogError("Failed To Convert _DustReward string: "+__DustReward+" to int");
			}
			int xpReward;
			if (int.TryParse (__XPReward, out xpReward)) {
				_XPReward = xpReward;
			}
			else
			{
				Debug.LogError("Failed To Convert _XPReward string: "+__XPReward+" to int");
			}
			int tributeBonusGold;
			if (int.TryParse (__TributeBonusGold, out tributeBonusGold)) {
				_TributeBonusGold = tributeBonusGold;
			}
			else
			{
				Debug.LogError("Failed To Convert _TributeBonusGold string: "+__TributeBonusGold+" to int");
			}
			int tributeBonusXP;
			if (int.TryParse (__TributeBonusXP, out tributeBonusXP)) {
				_TributeBonusXP = tributeBonusXP;
			}
			else
			{
				Debug.LogError("Failed To Convert _TributeBonusXP string: "+__TributeBonusXP+" to int");
			}
		}
		
		/// <summary>
		/// Eight is the number of cases in GetStringDataByIndex, so the valid indexes are 0 to 7.
		/// </summary>
		public int Length
		{
			get
			{
				return 8;
			}
		}
		
		/// <summary> accesses fields by order in excel</summary>
		public string this[int i]
		{
			get
			{
				return GetStringDataByIndex(i);
			}
		}
		
		public string GetStringDataByIndex(int index)
		{
			string retVal = string.Empty;
			// Indexes follow the order the fields are declared; with a gold cell of "250", index 2
			// returns "250", and any index outside 0 to 7 returns an empty string instead of
			// throwing.
			switch(index)
			{
				case 0:
					retVal = _CardReward.ToString();
					break;
				
				case 1:
					// bool.ToString gives "True" or "False" with a capital first letter.
					retVal = _TokenReward.ToString();
					break;
				
				case 2:
					retVal = _GoldReward.ToString();
					break;
				
				case 3:
					retVal = _GemsReward.ToString();
					break;
				
				case 4:
					retVal = _DustReward.ToString();
					break;
				
				case 5:
					retVal = _XPReward.ToString();
					break;
				
				case 6:
					retVal = _TributeBonusGold.ToString();
					break;
				
				case 7:
					retVal = _TributeBonusXP.ToString();
					break;
			}
			return retVal;
		}
		
		public string GetStringData(string colID)
		{
			string retVal = string.Empty;
			// Column names drop the leading underscore and must match exactly, including case; an
			// unknown name returns an empty string.
			switch(colID)
			{
				case "CardReward":
					retVal = _CardReward.ToString();
					break;
				
				case "TokenReward":
					retVal = _TokenReward.ToString();
					break;
				
				case "GoldReward":
					retVal = _GoldReward.ToString();
					break;
				
				case "GemsReward":
					retVal = _GemsReward.ToString();
					break;
				
				case "DustReward":
					retVal = _DustReward.ToString();
					break;
				
				case "XPReward":
					retVal = _XPReward.ToString();
					break;
				
				case "TributeBonusGold":
					retVal = _TributeBonusGold.ToString();
					break;
				
				case "TributeBonusXP":
					retVal = _TributeBonusXP.ToString();
					break;
			}
			return retVal;
		}
		
		public override string ToString()
		{
			// Each field is written as "{Name : value} " with a trailing space, so the result also
			// ends in a space.
			string retVal = string.Empty;
			retVal += "{CardReward : "+_CardReward.ToString()+"} ";
			retVal += "{TokenReward : "+_TokenReward.ToString()+"} ";
			retVal += "{GoldReward : "+_GoldReward.ToString()+"} ";
			retVal += "{GemsReward : "+_GemsReward.ToString()+"} ";
			retVal += "{DustReward : "+_DustReward.ToString()+"} ";
			retVal += "{XPReward : "+_XPReward.ToString()+"} ";
			retVal += "{TributeBonusGold : "+_TributeBonusGold.ToString()+"} ";
			retVal += "{TributeBonusXP : "+_TributeBonusXP.ToString()+"} ";
			return retVal;
		}
	}
	
}
