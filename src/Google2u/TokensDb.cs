/*
 * Holds a fixed table of 32 token rows, four levels for each of eight stat types, built in code
 * from string cells and parsed into typed fields. Tokens is a lazily created singleton whose
 * constructor parses every row once. Callers look rows up by a rowIds value or by its name, and
 * both lookups use the enum's integer value as an index into Rows. TokensRow exposes its 14 data
 * columns as strings, by position or by column name, and leaves out the row ID.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Google2u
{
	/// <summary>
	/// One token level, with one field per spreadsheet column; Type and Name are kept as trimmed
	/// strings and the rest as numbers.
	/// </summary>
	[System.Serializable]
	public class TokensRow : IGoogle2uRow
	{
		public string	_Type;
		public string	_Name;
		public float	_Weight;
		public int	_Lvl;
		public int	_MaxLvl;
		public int	_MergePrice;
		public int	_DmgAdd;
		public float	_DmgMult;
		public int	_HPAdd;
		public float	_HPMult;
		public int	_InitiativeAdd;
		public float	_InitiativeMult;
		public int	_ArmorAdd;
		public int	_ThornsAdd;
		private static Dictionary<string, int> mIndexLookup;

		/// <summary>
		/// Arguments arrive in column order, starting with the row ID. Each numeric cell is parsed
		/// separately, and a failed cell logs an error and leaves its field at 0 instead of
		/// throwing, so the rest of the row still loads. Row identity comes from the row's position
		/// in Tokens.Rows, not from a field.
		/// </summary>
		public TokensRow( string __ID,string __Type,string __Name,string __Weight,string __Lvl,string __MaxLvl,string __MergePrice,string __DmgAdd,string __DmgMult,string __HPAdd,string __HPMult,string __InitiativeAdd,string __InitiativeMult,string __ArmorAdd,string __ThornsAdd )
		{
			_Type = __Type.Trim();
			_Name = __Name.Trim();
			float f_Weight;
			// Floats are parsed with InvariantCulture, so "1.07" reads as 1.07 whatever the device
			// locale; the int parses below pass no culture and use the current one.
			if (float.TryParse(__Weight, NumberStyles.Float, CultureInfo.InvariantCulture, out f_Weight))
			{
				_Weight = f_Weight;
			}else{
				Debug.LogError ("Failed To Convert _Weight string: "+__Weight+" to float");
			}
			int i_Lvl;
			if (int.TryParse(__Lvl, out i_Lvl))
			{
				_Lvl = i_Lvl;
			}else{
				Debug.LogError ("Failed To Convert _Lvl string: "+__Lvl+" to int");
			}
			int i_MaxLvl;
			if (int.TryParse(__MaxLvl, out i_MaxLvl))
			{
				_MaxLvl = i_MaxLvl;
			}else{
				Debug.LogError ("Failed To Convert _MaxLvl string: "+__MaxLvl+" to int");
			}
			int i_MergePrice;
			if (int.TryParse(__MergePrice, out i_MergePrice))
			{
				_MergePrice = i_MergePrice;
			}else{
				Debug.LogError ("Failed To Convert _MergePrice string: "+__MergePrice+" to int");
			}
			int i_DmgAdd;
			if (int.TryParse(__DmgAdd, out i_DmgAdd))
			{
				_DmgAdd = i_DmgAdd;
			}else{
				Debug.LogError ("Failed To Convert _DmgAdd string: "+__DmgAdd+" to int");
			}
			float f_DmgMult;
			if (float.TryParse(__DmgMult, NumberStyles.Float, CultureInfo.InvariantCulture, out f_DmgMult))
			{
				_DmgMult = f_DmgMult;
			}else{
				Debug.LogError ("Failed To Convert _DmgMult string: "+__DmgMult+" to float");
			}
			int i_HPAdd;
			if (int.TryParse(__HPAdd, out i_HPAdd))
			{
				_HPAdd = i_HPAdd;
			}else{
				Debug.LogError ("Failed To Convert _HPAdd string: "+__HPAdd+" to int");
			}
			float f_HPMult;
			if (float.TryParse(__HPMult, NumberStyles.Float, CultureInfo.InvariantCulture, out f_HPMult))
			{
				_HPMult = f_HPMult;
			}else{
				Debug.LogError ("Failed To Convert _HPMult string: "+__HPMult+" to float");
			}
			int i_InitiativeAdd;
			if (int.TryParse(__InitiativeAdd, out i_InitiativeAdd))
			{
				_InitiativeAdd = i_InitiativeAdd;
			}else{
				Debug.LogError ("Failed To Convert _InitiativeAdd string: "+__InitiativeAdd+" to int");
			}
			float f_InitiativeMult;
			if (float.TryParse(__InitiativeMult, NumberStyles.Float, CultureInfo.InvariantCulture, out f_InitiativeMult))
			{
				_InitiativeMult = f_InitiativeMult;
			}else{
				Debug.LogError ("Failed To Convert _InitiativeMult string: "+__InitiativeMult+" to float");
			}
			int i_ArmorAdd;
			if (int.TryParse(__ArmorAdd, out i_ArmorAdd))
			{
				_ArmorAdd = i_ArmorAdd;
			}else{
				Debug.LogError ("Failed To Convert _ArmorAdd string: "+__ArmorAdd+" to int");
			}
			int i_ThornsAdd;
			if (int.TryParse(__ThornsAdd, out i_ThornsAdd))
			{
				_ThornsAdd = i_ThornsAdd;
			}else{
				Debug.LogError ("Failed To Convert _ThornsAdd string: "+__ThornsAdd+" to int");
			}
		}



		/// <summary>
		/// Count of readable columns, matching indexes 0 to 13 in GetStringDataByIndex; the row ID
		/// is not counted.
		/// </summary>
		public int Length{
			get { return 14; }
		}

		public string this[int i]{
			get {
				return GetStringDataByIndex(i);
			}
		}

		/// <summary>
		/// An index outside 0..13 returns an empty string rather than throwing. Floats are
		/// formatted with the current culture, so 1.07 can come back as "1,07" on some locales,
		/// unlike the invariant parse in the constructor.
		/// </summary>
		public string GetStringDataByIndex(int index){
			string val = string.Empty;
			switch(index){
				case 0:		val = _Type.ToString(); break;	
				case 1:		val = _Name.ToString(); break;	
				case 2:		val = _Weight.ToString(); break;	
				case 3:		val = _Lvl.ToString(); break;	
				case 4:		val = _MaxLvl.ToString(); break;	
				case 5:		val = _MergePrice.ToString(); break;	
				case 6:		val = _DmgAdd.ToString(); break;	
				case 7:		val = _DmgMult.ToString(); break;	
				case 8:		val = _HPAdd.ToString(); break;	
				case 9:		val = _HPMult.ToString(); break;	
				case 10:		val = _InitiativeAdd.ToString(); break;	
				case 11:		val = _InitiativeMult.ToString(); break;	
				case 12:		val = _ArmorAdd.ToString(); break;	
				case 13:		val = _ThornsAdd.ToString(); break;	
				default : break;
			}
			return val;
		}

		/// <summary>
		/// Matches column names exactly and case-sensitively, without the underscore; an unknown
		/// name returns an empty string. For example, GetStringData("DmgMult") on the MIGHT_2 row
		/// returns "1.2".
		/// </summary>
		public string GetStringData(string colID){
			string val = string.Empty;
			switch(colID){
				case "Type":		val = _Type.ToString(); break;	
				case "Name":		val = _Name.ToString(); break;	
				case "Weight":		val = _Weight.ToString(); break;	
				case "Lvl":		val = _Lvl.ToString(); break;	
				case "MaxLvl":		val = _MaxLvl.ToString(); break;	
				case "MergePrice":		val = _MergePrice.ToString(); break;	
				case "DmgAdd":		val = _DmgAdd.ToString(); break;	
				case "DmgMult":		val = _DmgMult.ToString(); break;	
				case "HPAdd":		val = _HPAdd.ToString(); break;	
				case "HPMult":		val = _HPMult.ToString(); break;	
				case "InitiativeAdd":		val = _InitiativeAdd.ToString(); break;	
				case "InitiativeMult":		val = _InitiativeMult.ToString(); break;	
				case "ArmorAdd":		val = _ArmorAdd.ToString(); break;	
				case "ThornsAdd":		val = _ThornsAdd.ToString(); break;	
				default : break;
			}
			return val;
		}

		/// <summary>
		/// Produces "{Type : POWER} {Name : Token of Power} ..." for every column, with a trailing
		/// space after the last brace.
		/// </summary>
		public override string ToString ()
		{
			string s="";
			s += "{Type : "+_Type.ToString()+"} ";
			s += "{Name : "+_Name.ToString()+"} ";
			s += "{Weight : "+_Weight.ToString()+"} ";
			s += "{Lvl : "+_Lvl.ToString()+"} ";
			s += "{MaxLvl : "+_MaxLvl.ToString()+"} ";
			s += "{MergePrice : "+_MergePrice.ToString()+"} ";
			s += "{DmgAdd : "+_DmgAdd.ToString()+"} ";
			s += "{DmgMult : "+_DmgMult.ToString()+"} ";
			s += "{HPAdd : "+_HPAdd.ToString()+"} ";
			s += "{HPMult : "+_HPMult.ToString()+"} ";
			s += "{InitiativeAdd : "+_InitiativeAdd.ToString()+"} ";
			s += "{InitiativeMult : "+_InitiativeMult.ToString()+"} ";
			s += "{ArmorAdd : "+_ArmorAdd.ToString()+"} ";
			s += "{ThornsAdd : "+_ThornsAdd.ToString()+"} ";
			return s;
		}
	}



	/// <summary>
	/// Singleton table of every token row; its only instance comes from Instance.
	/// </summary>
	public sealed class Tokens : IGoogle2uDB
	{
		/// <summary>
		/// rowNames, the rowIds members and the order of the Rows.Add calls must stay aligned,
		/// because lookups cast a rowIds value to int and use it as a list index. Inserting a row
		/// in only one of them shifts every later lookup onto the wrong row.
		/// </summary>
		public string[] rowNames = new string[] {"POWER_0","POWER_1","POWER_2","POWER_3","MIGHT_0","MIGHT_1","MIGHT_2","MIGHT_3","ENDURANCE_0","ENDURANCE_1","ENDURANCE_2","ENDURANCE_3","STURDINESS_0","STURDINESS_1","STURDINESS_2","STURDINESS_3","SWIFTNESS_0","SWIFTNESS_1","SWIFTNESS_2","SWIFTNESS_3","DEXTERITY_0","DEXTERITY_1","DEXTERITY_2","DEXTERITY_3","ARMOR_0","ARMOR_1","ARMOR_2","ARMOR_3","THORNS_0","THORNS_1","THORNS_2","THORNS_3"};
		public List<TokensRow> Rows = new List<TokensRow>();
		public enum rowIds{
			POWER_0			, 
			POWER_1			, 
			POWER_2			, 
			POWER_3			, 
			MIGHT_0			, 
			MIGHT_1			, 
			MIGHT_2			, 
			MIGHT_3			, 
			ENDURANCE_0			, 
			ENDURANCE_1			, 
			ENDURANCE_2			, 
			ENDURANCE_3			, 
			STURDINESS_0			, 
			STURDINESS_1			, 
			STURDINESS_2			, 
			STURDINESS_3			, 
			SWIFTNESS_0			, 
			SWIFTNESS_1			, 
			SWIFTNESS_2			, 
			SWIFTNESS_3			, 
			DEXTERITY_0			, 
			DEXTERITY_1			, 
			DEXTERITY_2			, 
			DEXTERITY_3			, 
			ARMOR_0			, 
			ARMOR_1			, 
			ARMOR_2			, 
			ARMOR_3			, 
			THORNS_0			, 
			THORNS_1			, 
			THORNS_2			, 
			THORNS_3
		}

		/// <summary>
		/// Private, so only NestedTokens can build it. Each row sets one stat and leaves the others
		/// neutral (Add 0, Mult 1). MergePrice triples per level, for example POWER costs 50, 150,
		/// 450 and 1350.
		/// </summary>
		private Tokens()
		{
			Rows.Add(new TokensRow( "POWER_0","POWER","Token of Power","1","0","3","50","1","1","0","1","0","1","0","0" ));

			Rows.Add(new TokensRow( "POWER_1","POWER","Token of Power","1","1","3","150","2","1","0","1","0","1","0","0" ));

			Rows.Add(new TokensRow( "POWER_2","POWER","Token of Power","1","2","3","450","3","1","0","1","0","1","0","0" ));

			Rows.Add(new TokensRow( "POWER_3","POWER","Token of Power","1","3","3","1350","4","1","0","1","0","1","0","0" ));

			// MIGHT scales damage by a multiplier instead of adding to it: DmgMult rises from 1.07
			// at level 0 to 1.25 at level 3.
			Rows.Add(new TokensRow( "MIGHT_0","MIGHT","Token of Might","1","0","3","100","0","1.07","0","1","0","1","0","0" ));

			Rows.Add(new TokensRow( "MIGHT_1","MIGHT","Token of Might","1","1","3","300","0","1.13","0","1","0","1","0","0" ));

			Rows.Add(new TokensRow( "MIGHT_2","MIGHT","Token of Might","1","2","3","900","0","1.2","0","1","0","1","0","0" ));

			Rows.Add(new TokensRow( "MIGHT_3","MIGHT","Token of Might","1","3","3","2700","0","1.25","0","1","0","1","0","0" ));

			Rows.Add(new TokensRow( "ENDURANCE_0","ENDURANCE","Token of Endurance","1","0","3","50","0","1","4","1","0","1","0","0" ));

			Rows.Add(new TokensRow( "ENDURANCE_1","ENDURANCE","Token of Endurance","1","1","3","150","0","1","6","1","0","1","0","0" ));

			Rows.Add(new TokensRow( "ENDURANCE_2","ENDURANCE","Token of Endurance","1","2","3","450","0","1","8","1","0","1","0","0" ));

			Rows.Add(new TokensRow( "ENDURANCE_3","ENDURANCE","Token of Endurance","1","3","3","1350","0","1","10","1","0","1","0","0" ));

			Rows.Add(new TokensRow( "STURDINESS_0","STURDINESS","Token of Sturdiness","1","0","3","100","0","1","0","1.1","0","1","0","0" ));

			Rows.Add(new TokensRow( "STURDINESS_1","STURDINESS","Token of Sturdiness","1","1","3","300","0","1","0","1.15","0","1","0","0" ));

			Rows.Add(new TokensRow( "STURDINESS_2","STURDINESS","Token of Sturdiness","1","2","3","900","0","1","0","1.2","0","1","0","0" ));

			Rows.Add(new TokensRow( "STURDINESS_3","STURDINESS","Token of Sturdiness","1","3","3","2700","0","1","0","1.25","0","1","0","0" ));

			Rows.Add(new TokensRow( "SWIFTNESS_0","SWIFTNESS","Token of Swiftness","1","0","3","50","0","1","0","1","7","1","0","0" ));

			Rows.Add(new TokensRow( "SWIFTNESS_1","SWIFTNESS","Token of Swiftness","1","1","3","150","0","1","0","1","10","1","0","0" ));

			Rows.Add(new TokensRow( "SWIFTNESS_2","SWIFTNESS","Token of Swiftness","1","2","3","450","0","1","0","1","12","1","0","0" ));

			Rows.Add(new TokensRow( "SWIFTNESS_3","SWIFTNESS","Token of Swiftness","1","3","3","1350","0","1","0","1","15","1","0","0" ));

			Rows.Add(new TokensRow( "DEXTERITY_0","DEXTERITY","Token of Dexterity","1","0","3","100","0","1","0","1","0","1.2","0","0" ));

			Rows.Add(new TokensRow( "DEXTERITY_1","DEXTERITY","Token of Dexterity","1","1","3","300","0","1","0","1","0","1.3","0","0" ));

			Rows.Add(new TokensRow( "DEXTERITY_2","DEXTERITY","Token of Dexterity","1","2","3","900","0","1","0","1","0","1.4","0","0" ));

			Rows.Add(new TokensRow( "DEXTERITY_3","DEXTERITY","Token of Dexterity","1","3","3","2700","0","1","0","1","0","1.5","0","0" ));

			// ARMOR and THORNS rows have a Weight of 0.1 and 0.2, against 1 for the other six
			// types.
			Rows.Add(new TokensRow( "ARMOR_0","ARMOR","Token of Armor","0.1","0","1","500","0","1","0","1","0","1","1","0" ));

			Rows.Add(new TokensRow( "ARMOR_1","ARMOR","Token of Armor","0.1","1","1","1500","0","1","0","1","0","1","2","0" ));

			Rows.Add(new TokensRow( "ARMOR_2","ARMOR","Token of Armor","0.1","2","1","4500","0","1","0","1","0","1","3","0" ));

			Rows.Add(new TokensRow( "ARMOR_3","ARMOR","Token of Armor","0.1","3","1","13500","0","1","0","1","0","1","4","0" ));

			Rows.Add(new TokensRow( "THORNS_0","THORNS","Token of Thorns","0.2","0","3","200","0","1","0","1","0","1","0","1" ));

			Rows.Add(new TokensRow( "THORNS_1","THORNS","Token of Thorns","0.2","1","3","600","0","1","0","1","0","1","0","2" ));

			Rows.Add(new TokensRow( "THORNS_2","THORNS","Token of Thorns","0.2","2","3","1800","0","1","0","1","0","1","0","3" ));

			Rows.Add(new TokensRow( "THORNS_3","THORNS","Token of Thorns","0.2","3","3","5400","0","1","0","1","0","1","0","4" ));

		}

		/// <summary>
		/// this nested class is the thread safe singleton technique and will garantee 1 instance of the db assessible from a single line call
		/// </summary>
		private class NestedTokens
		{
			internal static readonly Tokens instance;

			/// <summary>
			/// The runtime runs a static constructor once, on the first access to instance, and
			/// serialises that run across threads, so Rows is built only once. Declaring the
			/// constructor explicitly also keeps the type from being initialised before that first
			/// use.
			/// </summary>
			static NestedTokens()
			{
				instance = new Tokens();
			}
		}
		/// <summary>
		/// A property that will return the singleton instance of the class
		/// </summary>
		public static Tokens Instance
		{
			get
			{
				return NestedTokens.instance;
			}
		}
		
		
		/// <summary>
		/// Gets the row from a string call
		/// </summary>
		/// <returns>The generic row if the string is found, ex. GetRow("POWER_0"). Null if not found</returns>
		/// <param name="in_RowString">The row id as a string.</param>
		public IGoogle2uRow GetGenRow(string in_RowString){
			IGoogle2uRow result = null;
			try{
				// Enum.Parse is case-sensitive, and an unknown name throws an ArgumentException
				// that is caught here, logged, and turned into a null result. A numeric string
				// such as "3" also parses and returns Rows[3]. With "99", the list indexer throws
				// ArgumentOutOfRangeException, which derives from ArgumentException and lands in
				// the same catch.
				result = Rows[(int)Enum.Parse(typeof(rowIds),in_RowString)];
			}catch(ArgumentException){
				Debug.LogError (in_RowString + " is not a member of the rowIds enumeration.");
			}
			return result;
		}

		/// <summary>
		/// Gets the row from the rowIds enumeration call
		/// </summary>
		/// <returns>The generic row if the enumeration is found, ex. GetRow(Tokens.rowIds.POWER_0), null if not found.</returns>
		/// <param name="in_RowID">The row id.</param>
		public IGoogle2uRow GetGenRow(rowIds in_RowID){
			IGoogle2uRow result = null;
			try{
				// The enum value is cast straight to a list index; for example, rowIds.MIGHT_0 is
				// 4 and selects the fifth entry in Rows.
				result = Rows[(int)in_RowID];
			}catch(KeyNotFoundException e){
				Debug.LogError(in_RowID+" not found: "+e.Message);
			}
			return result;
		}

		/// <summary>
		/// Gets the row from the rowIds enumaration call
		/// </summary>
		/// <returns>The row, null if not found.</returns>
		/// <param name="in_RowID">The row id.</param>
		public TokensRow GetRow(rowIds in_RowID){
			TokensRow result = null;
			try{
				// Same index lookup as GetGenRow(rowIds), but typed as TokensRow, so callers reach
				// fields such as _DmgAdd without a cast.
				result = Rows[(int)in_RowID];
			}catch(KeyNotFoundException e){
				Debug.LogError(in_RowID+" not found: "+e.Message);
			}
			return result;
		}
		/// <summary>
		///  Gets the row from a string call
		/// </summary>
		/// <returns>The row, null if not found.</returns>
		/// <param name="in_RowString">The row id as a string.</param>
		public TokensRow GetRow(string in_RowString){
			TokensRow result = null;
			try{
				// Same name parse as GetGenRow(string), including its logged-error-and-null result
				// when the name fails.
				result = Rows[(int)Enum.Parse(typeof(rowIds),in_RowString)];
			}catch(ArgumentException){
				Debug.LogError (in_RowString + " is not a member of the rowIds enumeration.");
			}
			return result;
		}
	}
}
