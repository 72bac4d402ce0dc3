/*
 * Holds one row of a card table as typed fields, built from the row's cell strings and read back
 * as strings. The constructor trims the text cells. It parses the numeric and true/false cells
 * with TryParse, and when a cell does not parse it logs through Unity's Debug.LogError and leaves
 * the field at its default. After construction the row can be read by column position through the
 * indexer or GetStringDataByIndex, by column name through GetStringData, or all at once through
 * ToString. All four readers, Length and the constructor follow one column order, Type first and
 * Ability_HitPercTarget last, so adding or moving a column means changing every one of them
 * together.
 */
using UnityEngine;
using System;
using Google2u;

namespace Google2u {
	/// <summary>
	/// Lets Unity's serializer store the public fields when a row is held by a serialized object
	/// such as a component or asset.
	/// </summary>
	[System.Serializable]
	public class CardsRow : IGoogle2uRow {
		/// <summary>
		/// The public fields are the columns in table order. String fields get trimmed text, and
		/// numeric and bool fields keep their default of 0, 0f or false when their cell fails to
		/// parse.
		/// </summary>
		public string _Type ;   
		public string _Rarity ;   
		public int _Lvl ;   
		public int _MaxLvl ;   
		/// <summary>
		/// Prices are plain ints with no sign or range check, so a negative cell such as -10 loads
		/// as -10.
		/// </summary>
		public int _MergePrice ;   
		public int _DisenchantPrice ;   
		public string _EvolveInto ;   
		public int _TokenSlots ;   
		public int _HP ;   
		public int _Damage ;   
		public int _Initiative ;   
		public int _AttackCount ;   
		public string _AttackType ;   
		/// <summary>
		/// Bool cells are parsed with bool.TryParse, which accepts only the words true or false in
		/// any letter case. A cell of 1, 0, yes or blank leaves this field false and logs an error.
		/// </summary>
		public bool _Taunt ;   
		public bool _IgnoresTaunt ;   
		/// <summary>
		/// Float cells such as this one go through float.TryParse with the current culture, so
		/// which character is read as the decimal separator depends on that culture.
		/// </summary>
		public float _BreakTauntProbability ;   
		public int _Armor ;   
		public int _Shield ;   
		public bool _IgnoresShield ;   
		public string _Rebirth ;   
		public int _LifeLeech ;   
		public int _Thorns ;   
		public float _CrazyModeHP ;   
		public int _CrazyModeAddArmor ;   
		public int _CrazyModeAddDmg ;   
		public bool _CrazyModeGainsTaunt ;   
		/// <summary>
		/// From here to the end, the Ability_ columns are eighteen parsed numbers and one trimmed
		/// text, in the same order as the constructor parameters and the switch indexes 26 to 44.
		/// </summary>
		public int _Ability_Cooldown ;   
		public string _Ability_Sprite ;   
		public int _Ability_HealSelf ;   
		public int _Ability_HealRnd ;   
		public int _Ability_HealAll ;   
		public int _Ability_HitTarget ;   
		public int _Ability_HitRnd ;   
		public int _Ability_HitWeakest ;   
		public int _Ability_HitAll ;   
		public int _Ability_AddDmgSelf ;   
		public int _Ability_AddDmgRnd ;   
		public int _Ability_AddDmgAll ;   
		public int _Ability_SubDmgTarget ;   
		public int _Ability_SubDmgRnd ;   
		public int _Ability_SubDmgAll ;   
		public int _Ability_AddArmorSelf ;   
		public int _Ability_AddArmorRnd ;   
		public int _Ability_AddArmorAll ;   
		public float _Ability_HitPercTarget ;   
		private static System.Collections.Generic.Dictionary<string, int> columnLookup;
		
		/// <summary>
		/// Takes every cell of one row as a raw string, in table order, and fills the fields from
		/// them. Each cell is handled on its own, so one bad numeric or bool cell logs one error
		/// and the rest of the row still loads, and a parse failure never throws. A null text cell,
		/// however, makes its Trim call throw a NullReferenceException, which stops construction.
		/// </summary>
		public CardsRow( 
			string __ID,
			string __Type,
			string __Rarity,
			string __Lvl,
			string __MaxLvl,
			string __MergePrice,
			string __DisenchantPrice,
			string __EvolveInto,
			string __TokenSlots,
			string __HP,
			string __Damage,
			string __Initiative,
			string __AttackCount,
			string __AttackType,
			string __Taunt,
			string __IgnoresTaunt,
			string __BreakTauntProbability,
			string __Armor,
			string __Shield,
			string __IgnoresShield,
			string __Rebirth,
			string __LifeLeech,
			string __Thorns,
			string __CrazyModeHP,
			string __CrazyModeAddArmor,
			string __CrazyModeAddDmg,
			string __CrazyModeGainsTaunt,
			string __Ability_Cooldown,
			string __Ability_Sprite,
			string __Ability_HealSelf,
			string __Ability_HealRnd,
			string __Ability_HealAll,
			string __Ability_HitTarget,
			string __Ability_HitRnd,
			string __Ability_HitWeakest,
			string __Ability_HitAll,
			string __Ability_AddDmgSelf,
			string __Ability_AddDmgRnd,
			string __Ability_AddDmgAll,
			string __Ability_SubDmgTarget,
			string __Ability_SubDmgRnd,
			string __Ability_SubDmgAll,
			string __Ability_AddArmorSelf,
			string __Ability_AddArmorRnd,
			string __Ability_AddArmorAll,
			string __Ability_HitPercTarget	) {
        			
			// Text cells are only trimmed, not checked, so a cell of spaces becomes an empty
			// string.
			_Type = __Type.Trim(); 
			_Rarity = __Rarity.Trim(); 
			// !!! Returns 0 for failure !!!
			int tLvl;
			// int.TryParse accepts leading and trailing whitespace and a sign, so " 5 " sets _Lvl
			// to 5. A cell of "5.0", an empty cell or a value beyond int range such as 3000000000
			// fails, logs the raw cell and leaves _Lvl at 0.
			if (int.TryParse(__Lvl,out tLvl))
			{ _Lvl = tLvl;}
			else
			{Debug.LogError("Failed To Convert _Lvl string: " + __Lvl + " to int");}
			
			// !!! Returns 0 for failure !!!
			int tMaxLvl;
			// Each parse writes only on success, so on failure the field keeps what it already
			// holds, which for a new instance is the type default.
			if (int.TryParse(__MaxLvl,out tMaxLvl))
			{ _MaxLvl = tMaxLvl;}
			else
			{Debug.LogError("Failed To Convert _MaxLvl string: " + __MaxLvl + " to int");}
			
			// !!! Returns 0 for failure !!!
			int tMergePrice;
			if (int.TryParse(__MergePrice,out tMergePrice))
			{ _MergePrice = tMergePrice;}
			else
			{Debug.LogError("Failed To Convert _MergePrice string: " + __MergePrice + " to int");}
			
			// !!! Returns 0 for failure !!!
			int tDisenchantPrice;
			if (int.TryParse(__DisenchantPrice,out tDisenchantPrice))
			{ _DisenchantPrice = tDisenchantPrice;}
			else
			{Debug.LogError("Failed To Convert _DisenchantPrice string: " + __DisenchantPrice + " to int");}
			
			_EvolveInto = __EvolveInto.Trim(); 
			// !!! Returns 0 for failure !!!
			int tTokenSlots;
			if (int.TryParse(__TokenSlots,out tTokenSlots))
			{ _TokenSlots = tTokenSlots;}
			else
			{Debug.LogError("Failed To Convert _TokenSlots string: " + __TokenSlots + " to int");}
			
			// !!! Returns 0 for failure !!!
			int tHP;
			if (int.TryParse(__HP,out tHP))
			{ _HP = tHP;}
			else
			{Debug.LogError("Failed To Convert _HP string: " + __HP + " to int");}
			
			// !!! Returns 0 for failure !!!
			int tDamage;
			if (int.TryParse(__Damage,out tDamage))
			{ _Damage = tDamage;}
			else
			{Debug.LogError("Failed To Convert _Damage string: " + __Damage + " to int");}
			
			// !!! Returns 0 for failure !!!
			int tInitiative;
			if (int.TryParse(__Initiative,out tInitiative))
			{ _Initiative = tInitiative;}
			else
			{Debug.LogError("Failed To Convert _Initiative string: " + __Initiative + " to int");}
			
			// !!! Returns 0 for failure !!!
			int tAttackCount;
			if (int.TryParse(__AttackCount,out tAttackCount))
			{ _AttackCount = tAttackCount;}
			else
			{Debug.LogError("Failed To Convert _AttackCount string: " + __AttackCount + " to int");}
			
			_AttackType = __AttackType.Trim(); 
			// !!! Returns false for failure !!!
			bool tTaunt;
			// A cell of "TRUE" or " true " sets _Taunt to true, because bool.TryParse ignores case
			// and surrounding whitespace, while "1" fails and leaves it false.
			if (bool.TryParse(__Taunt,out tTaunt))
			{ _Taunt = tTaunt;}
			else
			{Debug.LogError("Failed To Convert _Taunt string: " + __Taunt + " to bool");}
			
			// !!! Returns false for failure !!!
			bool tIgnoresTaunt;
			if (bool.TryParse(__IgnoresTaunt,out tIgnoresTaunt))
			{ _IgnoresTaunt = tIgnoresTaunt;}
			else
			{Debug.LogError("Failed To Convert _IgnoresTaunt string: " + __IgnoresTaunt + " to bool");}
			
			// !!! Returns 0 for failure !!!
			float tBreakTauntProbability;
			// The probability is stored as parsed, with no check that it lies between 0 and 1, so
			// a cell of 1.5 or -0.2 is kept unchanged.
			if (float.TryParse(__BreakTauntProbability,out tBreakTauntProbability))
			{ _BreakTauntProbability = tBreakTauntProbability;}
			else
			{Debug.LogError("Failed To Convert _BreakTauntProbability string: " + __BreakTauntProbability + " to float");}
			
			// !!! Returns 0 for failure !!!
			int tArmor;
			if (int.TryParse(__Armor,out tArmor))
			{ _Armor = tArmor;}
			else
			{Debug.LogError("Failed To Convert _Armor string: " + __Armor + " to int");}
			
			// !!! Returns 0 for failure !!!
			int tShield;
			if (int.TryParse(__Shield,out tShield))
			{ _Shield = tShield;}
			else
			{Debug.LogError("Failed To Convert _Shield string: " + __Shield + " to int");}
			
			// !!! Returns false for failure !!!
			bool tIgnoresShield;
			if (bool.TryParse(__IgnoresShield,out tIgnoresShield))
			{ _IgnoresShield = tIgnoresShield;}
			else
			{Debug.LogError("Failed To Convert _IgnoresShield string: " + __IgnoresShield + " to bool");}
			
			_Rebirth = __Rebirth.Trim(); 
			// !!! Returns 0 for failure !!!
			int tLifeLeech;
			if (int.TryParse(__LifeLeech,out tLifeLeech))
			{ _LifeLeech = tLifeLeech;}
			else
			{Debug.LogError("Failed To Convert _LifeLeech string: " + __LifeLeech + " to int");}
			
			// !!! Returns 0 for failure !!!
			int tThorns;
			if (int.TryParse(__Thorns,out tThorns))
			{ _Thorns = tThorns;}
			else
			{Debug.LogError("Failed To Convert _Thorns string: " + __Thorns + " to int");}
			
			// !!! Returns 0 for failure !!!
			float tCrazyModeHP;
			// An empty cell fails every TryParse here, so numeric or bool columns left blank in
			// the table each log an error and load as their default.
			if (float.TryParse(__CrazyModeHP,out tCrazyModeHP))
			{ _CrazyModeHP = tCrazyModeHP;}
			else
			{Debug.LogError("Failed To Convert _CrazyModeHP string: " + __CrazyModeHP + " to float");}
			
			// !!! Returns 0 for failure !!!
			int tCrazyModeAddArmor;
			if (int.TryParse(__CrazyModeAddArmor,out tCrazyModeAddArmor))
			{ _CrazyModeAddArmor = tCrazyModeAddArmor;}
			else
			{Debug.LogError("Failed To Convert _CrazyModeAddArmor string: " + __CrazyModeAddArmor + " to int");}
			
			// !!! Returns 0 for failure !!!
			int tCrazyModeAddDmg;
			if (int.TryParse(__CrazyModeAddDmg,out tCrazyModeAddDmg))
			{ _CrazyModeAddDmg = tCrazyModeAddDmg;}
			else
			{Debug.LogError("Failed To Convert _CrazyModeAddDmg string: " + __CrazyModeAddDmg + " to int");}
			
			// !!! Returns false for failure !!!
			bool tCrazyModeGainsTaunt;
			if (bool.TryParse(__CrazyModeGainsTaunt,out tCrazyModeGainsTaunt))
			{ _CrazyModeGainsTaunt = tCrazyModeGainsTaunt;}
			else
			{Debug.LogError("Failed To Convert _CrazyModeGainsTaunt string: " + __CrazyModeGainsTaunt + " to bool");}
			
			// !!! Returns 0 for failure !!!
			int tAbility_Cooldown;
			if (int.TryParse(__Ability_Cooldown,out tAbility_Cooldown))
			{ _Ability_Cooldown = tAbility_Cooldown;}
			else
			{Debug.LogError("Failed To Convert _Ability_Cooldown string: " + __Ability_Cooldown + " to int");}
			
			// _Ability_Sprite is trimmed text between two int columns. Its position 27 must stay
			// aligned in both switches and in ToString, or the readers will report the wrong
			// column under that index or name.
			_Ability_Sprite = __Ability_Sprite.Trim(); 
			// !!! Returns 0 for failure !!!
			int tAbility_HealSelf;
			if (int.TryParse(__Ability_HealSelf,out tAbility_HealSelf))
			{ _Ability_HealSelf = tAbility_HealSelf;}
			else
			{Debug.LogError("Failed To Convert _Ability_HealSelf string: " + __Ability_HealSelf + " to int");}
			
			// !!! Returns 0 for failure !!!
			int tAbility_HealRnd;
			if (int.TryParse(__Ability_HealRnd,out tAbility_HealRnd))
			{ _Ability_HealRnd = tAbility_HealRnd;}
			else
			{Debug.LogError("Failed To Convert _Ability_HealRnd string: " + __Ability_HealRnd + " to int");}
			
			// !!! Returns 0 for failure !!!
			int tAbility_HealAll;
			if (int.TryParse(__Ability_HealAll,out tAbility_HealAll))
			{ _Ability_HealAll = tAbility_HealAll;}
			else
			{Debug.LogError("Failed To Convert _Ability_HealAll string: " + __Ability_HealAll + " to int");}
			
			// !!! Returns 0 for failure !!!
			int tAbility_HitTarget;
			if (int.TryParse(__Ability_HitTarget,out tAbility_HitTarget))
			{ _Ability_HitTarget = tAbility_HitTarget;}
			else
			{Debug.LogError("Failed To Convert _Ability_HitTarget string: " + __Ability_HitTarget + " to int");}
			
			// !!! Returns 0 for failure !!!
			int tAbility_HitRnd;
			if (int.TryParse(__Ability_HitRnd,out tAbility_HitRnd))
			{ _Ability_HitRnd = tAbility_HitRnd;}
			else
			{Debug.LogError("Failed To Convert _Ability_HitRnd string: " + __Ability_HitRnd + " to int");}
			
			// !!! Returns 0 for failure !!!
			int tAbility_HitWeakest;
			if (int.TryParse(__Ability_HitWeakest,out tAbility_HitWeakest))
			{ _Ability_HitWeakest = tAbility_HitWeakest;}
			else
			{Debug.LogError("Failed To Convert _Ability_HitWeakest string: " + __Ability_HitWeakest + " to int");}
			
			// !!! Returns 0 for failure !!!
			int tAbility_HitAll;
			if (int.TryParse(__Ability_HitAll,out tAbility_HitAll))
			{ _Ability_HitAll = tAbility_HitAll;}
			else
			{Debug.LogError("Failed To Convert _Ability_HitAll string: " + __Ability_HitAll + " to int");}
			
			// !!! Returns 0 for failure !!!
			int tAbility_AddDmgSelf;
			if (int.TryParse(__Ability_AddDmgSelf,out tAbility_AddDmgSelf))
			{ _Ability_AddDmgSelf = tAbility_AddDmgSelf;}
			else
			{Debug.LogError("Failed To Convert _Ability_AddDmgSelf string: " + __Ability_AddDmgSelf + " to int");}
			
			// !!! Returns 0 for failure !!!
			int tAbility_AddDmgRnd;
			if (int.TryParse(__Ability_AddDmgRnd,out tAbility_AddDmgRnd))
			{ _Ability_AddDmgRnd = tAbility_AddDmgRnd;}
			else
			{Debug.LogError("Failed To Convert _Ability_AddDmgRnd string: " + __Ability_AddDmgRnd + " to int");}
			
			// !!! Returns 0 for failure !!!
			int tAbility_AddDmgAll;
			if (int.TryParse(__Ability_AddDmgAll,out tAbility_AddDmgAll))
			{ _Ability_AddDmgAll = tAbility_AddDmgAll;}
			else
			{Debug.LogError("Failed To Convert _Ability_AddDmgAll string: " + __Ability_AddDmgAll + " to int");}
			
			// !!! Returns 0 for failure !!!
			int tAbility_SubDmgTarget;
			if (int.TryParse(__Ability_SubDmgTarget,out tAbility_SubDmgTarget))
			{ _Ability_SubDmgTarget = tAbility_SubDmgTarget;}
			else
			{Debug.LogError("Failed To Convert _Ability_SubDmgTarget string: " + __Ability_SubDmgTarget + " to int");}
			
			// !!! Returns 0 for failure !!!
			int tAbility_SubDmgRnd;
			if (int.TryParse(__Ability_SubDmgRnd,out tAbility_SubDmgRnd))
			{ _Ability_SubDmgRnd = tAbility_SubDmgRnd;}
			else
			{Debug.LogError("Failed To Convert _Ability_SubDmgRnd string: " + __Ability_SubDmgRnd + " to int");}
			
			// !!! Returns 0 for failure !!!
			int tAbility_SubDmgAll;
			if (int.TryParse(__Ability_SubDmgAll,out tAbility_SubDmgAll))
			{ _Ability_SubDmgAll = tAbility_SubDmgAll;}
			else
			{Debug.LogError("Failed To Convert _Ability_SubDmgAll string: " + __Ability_SubDmgAll + " to int");}
			
			// !!! Returns 0 for failure !!!
			int tAbility_AddArmorSelf;
			if (int.TryParse(__Ability_AddArmorSelf,out tAbility_AddArmorSelf))
			{ _Ability_AddArmorSelf = tAbility_AddArmorSelf;}
			else
			{Debug.LogError("Failed To Convert _Ability_AddArmorSelf string: " + __Ability_AddArmorSelf + " to int");}
			
			// !!! Returns 0 for failure !!!
			int tAbility_AddArmorRnd;
			if (int.TryParse(__Ability_AddArmorRnd,out tAbility_AddArmorRnd))
			{ _Ability_AddArmorRnd = tAbility_AddArmorRnd;}
			else
			{Debug.LogError("Failed To Convert _Ability_AddArmorRnd string: " + __Ability_AddArmorRnd + " to int");}
			
			// !!! Returns 0 for failure !!!
			int tAbility_AddArmorAll;
			if (int.TryParse(__Ability_AddArmorAll,out tAbility_AddArmorAll))
			{ _Ability_AddArmorAll = tAbility_AddArmorAll;}
			else
			{Debug.LogError("Failed To Convert _Ability_AddArmorAll string: " + __Ability_AddArmorAll + " to int");}
			
			// !!! Returns 0 for failure !!!
			float tAbility_HitPercTarget;
			// This is the last cell parsed. After it, every field is either set from its cell or
			// left at its default, and one error has been logged for each numeric or bool cell
			// that failed.
			if (float.TryParse(__Ability_HitPercTarget,out tAbility_HitPercTarget))
			{ _Ability_HitPercTarget = tAbility_HitPercTarget;}
			else
			{Debug.LogError("Failed To Convert _Ability_HitPercTarget string: " + __Ability_HitPercTarget + " to float");}
			
		}
		
		/// <summary>
		/// Reports 45 columns, one per field, matching GetStringDataByIndex's cases 0 through 44.
		/// The constant must change by hand when a column is added.
		/// </summary>
		public int Length { get { return 45; } }
		
		/// <summary>
		/// Index access is the same as GetStringDataByIndex, so row[8] returns the HP value as text
		/// and an index outside 0 to 44 returns an empty string rather than throwing.
		/// </summary>
		public string this[int i] { get { 
			return GetStringDataByIndex (i);
		} }
		
		/// <summary>
		/// Returns the field at a column position as a string, in field order. Ints print as
		/// digits, bools as True or False, and floats in the current culture's format, so 0.5 may
		/// come back as 0,5; text fields come back as stored.
		/// </summary>
		public string GetStringDataByIndex(int index){
			// Because the result starts as the empty string, an index with no case, such as -1 or
			// 45, returns empty instead of failing.
			string dataPointAsString = string.Empty;
			// For string fields ToString returns the field's own value. The constructor never
			// stores null in them, because Trim either returns a string or throws.
			switch (index) {
            			case 0: dataPointAsString = _Type.ToString(); break;
			case 1: dataPointAsString = _Rarity.ToString(); break;
			case 2: dataPointAsString = _Lvl.ToString(); break;
			case 3: dataPointAsString = _MaxLvl.ToString(); break;
			case 4: dataPointAsString = _MergePrice.ToString(); break;
			case 5: dataPointAsString = _DisenchantPrice.ToString(); break;
			case 6: dataPointAsString = _EvolveInto.ToString(); break;
			case 7: dataPointAsString = _TokenSlots.ToString(); break;
			case 8: dataPointAsString = _HP.ToString(); break;
			case 9: dataPointAsString = _Damage.ToString(); break;
			case 10: dataPointAsString = _Initiative.ToString(); break;
			case 11: dataPointAsString = _AttackCount.ToString(); break;
			case 12: dataPointAsString = _AttackType.ToString(); break;
			case 13: dataPointAsString = _Taunt.ToString(); break;
			case 14: dataPointAsString = _IgnoresTaunt.ToString(); break;
			case 15: dataPointAsString = _BreakTauntProbability.ToString(); break;
			case 16: dataPointAsString = _Armor.ToString(); break;
			case 17: dataPointAsString = _Shield.ToString(); break;
			case 18: dataPointAsString = _IgnoresShield.ToString(); break;
			case 19: dataPointAsString = _Rebirth.ToString(); break;
			case 20: dataPointAsString = _LifeLeech.ToString(); break;
			case 21: dataPointAsString = _Thorns.ToString(); break;
			case 22: dataPointAsString = _CrazyModeHP.ToString(); break;
			case 23: dataPointAsString = _CrazyModeAddArmor.ToString(); break;
			case 24: dataPointAsString = _CrazyModeAddDmg.ToString(); break;
			case 25: dataPointAsString = _CrazyModeGainsTaunt.ToString(); break;
			case 26: dataPointAsString = _Ability_Cooldown.ToString(); break;
			case 27: dataPointAsString = _Ability_Sprite.ToString(); break;
			case 28: dataPointAsString = _Ability_HealSelf.ToString(); break;
			case 29: dataPointAsString = _Ability_HealRnd.ToString(); break;
			case 30: dataPointAsString = _Ability_HealAll.ToString(); break;
			case 31: dataPointAsString = _Ability_HitTarget.ToString(); break;
			case 32: dataPointAsString = _Ability_HitRnd.ToString(); break;
			case 33: dataPointAsString = _Ability_HitWeakest.ToString(); break;
			case 34: dataPointAsString = _Ability_HitAll.ToString(); break;
			case 35: dataPointAsString = _Ability_AddDmgSelf.ToString(); break;
			case 36: dataPointAsString = _Ability_AddDmgRnd.ToString(); break;
			case 37: dataPointAsString = _Ability_AddDmgAll.ToString(); break;
			case 38: dataPointAsString = _Ability_SubDmgTarget.ToString(); break;
			case 39: dataPointAsString = _Ability_SubDmgRnd.ToString(); break;
			case 40: dataPointAsString = _Ability_SubDmgAll.ToString(); break;
			case 41: dataPointAsString = _Ability_AddArmorSelf.ToString(); break;
			case 42: dataPointAsString = _Ability_AddArmorRnd.ToString(); break;
			case 43: dataPointAsString = _Ability_AddArmorAll.ToString(); break;
			case 44: dataPointAsString = _Ability_HitPercTarget.ToString(); break;
			}
			return dataPointAsString;
		}
		
		/// <summary>
		/// Looks a column up by its header name, which is the field name without the leading
		/// underscore. It returns the value as text formatted the same way as GetStringDataByIndex.
		/// </summary>
		public string GetStringData(string colID)
		{
		
			string dataPointAsString = string.Empty;
			// The switch compares names exactly, so "HP" matches but "hp" or " HP" does not and
			// yields an empty string, the same result as a name that is not a column.
			switch (colID) {
            			case "Type": dataPointAsString = _Type.ToString(); break; 
			case "Rarity": dataPointAsString = _Rarity.ToString(); break; 
			case "Lvl": dataPointAsString = _Lvl.ToString(); break; 
			case "MaxLvl": dataPointAsString = _MaxLvl.ToString(); break; 
			case "MergePrice": dataPointAsString = _MergePrice.ToString(); break; 
			case "DisenchantPrice": dataPointAsString = _DisenchantPrice.ToString(); break; 
			case "EvolveInto": dataPointAsString = _EvolveInto.ToString(); break; 
			case "TokenSlots": dataPointAsString = _TokenSlots.ToString(); break; 
			case "HP": dataPointAsString = _HP.ToString(); break; 
			case "Damage": dataPointAsString = _Damage.ToString(); break; 
			case "Initiative": dataPointAsString = _Initiative.ToString(); break; 
			case "AttackCount": dataPointAsString = _AttackCount.ToString(); break; 
			case "AttackType": dataPointAsString = _AttackType.ToString(); break; 
			case "Taunt": dataPointAsString = _Taunt.ToString(); break; 
			case "IgnoresTaunt": dataPointAsString = _IgnoresTaunt.ToString(); break; 
			case "BreakTauntProbability": dataPointAsString = _BreakTauntProbability.ToString(); break; 
			case "Armor": dataPointAsString = _Armor.ToString(); break; 
			case "Shield": dataPointAsString = _Shield.ToString(); break; 
			case "IgnoresShield": dataPointAsString = _IgnoresShield.ToString(); break; 
			case "Rebirth": dataPointAsString = _Rebirth.ToString(); break; 
			case "LifeLeech": dataPointAsString = _LifeLeech.ToString(); break; 
			case "Thorns": dataPointAsString = _Thorns.ToString(); break; 
			case "CrazyModeHP": dataPointAsString = _CrazyModeHP.ToString(); break; 
			case "CrazyModeAddArmor": dataPointAsString = _CrazyModeAddArmor.ToString(); break; 
			case "CrazyModeAddDmg": dataPointAsString = _CrazyModeAddDmg.ToString(); break; 
			case "CrazyModeGainsTaunt": dataPointAsString = _CrazyModeGainsTaunt.ToString(); break; 
			case "Ability_Cooldown": dataPointAsString = _Ability_Cooldown.ToString(); break; 
			case "Ability_Sprite": dataPointAsString = _Ability_Sprite.ToString(); break; 
			case "Ability_HealSelf": dataPointAsString = _Ability_HealSelf.ToString(); break; 
			case "Ability_HealRnd": dataPointAsString = _Ability_HealRnd.ToString(); break; 
			case "Ability_HealAll": dataPointAsString = _Ability_HealAll.ToString(); break; 
			case "Ability_HitTarget": dataPointAsString = _Ability_HitTarget.ToString(); break; 
			case "Ability_HitRnd": dataPointAsString = _Ability_HitRnd.ToString(); break; 
			case "Ability_HitWeakest": dataPointAsString = _Ability_HitWeakest.ToString(); break; 
			case "Ability_HitAll": dataPointAsString = _Ability_HitAll.ToString(); break; 
			case "Ability_AddDmgSelf": dataPointAsString = _Ability_AddDmgSelf.ToString(); break; 
			case "Ability_AddDmgRnd": dataPointAsString = _Ability_AddDmgRnd.ToString(); break; 
			case "Ability_AddDmgAll": dataPointAsString = _Ability_AddDmgAll.ToString(); break; 
			case "Ability_SubDmgTarget": dataPointAsString = _Ability_SubDmgTarget.ToString(); break; 
			case "Ability_SubDmgRnd": dataPointAsString = _Ability_SubDmgRnd.ToString(); break; 
			case "Ability_SubDmgAll": dataPointAsString = _Ability_SubDmgAll.ToString(); break; 
			case "Ability_AddArmorSelf": dataPointAsString = _Ability_AddArmorSelf.ToString(); break; 
			case "Ability_AddArmorRnd": dataPointAsString = _Ability_AddArmorRnd.ToString(); break; 
			case "Ability_AddArmorAll": dataPointAsString = _Ability_AddArmorAll.ToString(); break; 
			case "Ability_HitPercTarget": dataPointAsString = _Ability_HitPercTarget.ToString(); break; 
			}
			return dataPointAsString;
		}
		
		/// <summary>
		/// Builds a one-line dump of all 45 columns as {Name : value} pairs in column order, each
		/// followed by a space. For example, a row with Type Fire, Rarity Rare and Lvl 3 begins
		/// "{Type : Fire} {Rarity : Rare} {Lvl : 3} ".
		/// </summary>
		public override string ToString() {
			string toString = string.Empty;
			// Names here are written out by hand and match the header names GetStringData accepts,
			// so renaming a column means changing both places.
			toString += "{Type : "+_Type.ToString()+"} "; 
			toString += "{Rarity : "+_Rarity.ToString()+"} "; 
			toString += "{Lvl : "+_Lvl.ToString()+"} "; 
			toString += "{MaxLvl : "+_MaxLvl.ToString()+"} "; 
			toString += "{MergePrice : "+_MergePrice.ToString()+"} "; 
			toString += "{DisenchantPrice : "+_DisenchantPrice.ToString()+"} "; 
			toString += "{EvolveInto : "+_EvolveInto.ToString()+"} "; 
			toString += "{TokenSlots : "+_TokenSlots.ToString()+"} "; 
			toString += "{HP : "+_HP.ToString()+"} "; 
			toString += "{Damage : "+_Damage.ToString()+"} "; 
			toString += "{Initiative : "+_Initiative.ToString()+"} "; 
			toString += "{AttackCount : "+_AttackCount.ToString()+"} "; 
			toString += "{AttackType : "+_AttackType.ToString()+"} "; 
			toString += "{Taunt : "+_Taunt.ToString()+"} "; 
			toString += "{IgnoresTaunt : "+_IgnoresTaunt.ToString()+"} "; 
			toString += "{BreakTauntProbability : "+_BreakTauntProbability.ToString()+"} "; 
			toString += "{Armor : "+_Armor.ToString()+"} "; 
			toString += "{Shield : "+_Shield.ToString()+"} "; 
			toString += "{IgnoresShield : "+_IgnoresShield.ToString()+"} "; 
			toString += "{Rebirth : "+_Rebirth.ToString()+"} "; 
			toString += "{LifeLeech : "+_LifeLeech.ToString()+"} "; 
			toString += "{Thorns : "+_Thorns.ToString()+"} "; 
			toString += "{CrazyModeHP : "+_CrazyModeHP.ToString()+"} "; 
			toString += "{CrazyModeAddArmor : "+_CrazyModeAddArmor.ToString()+"} "; 
			toString += "{CrazyModeAddDmg : "+_CrazyModeAddDmg.ToString()+"} "; 
			toString += "{CrazyModeGainsTaunt : "+_CrazyModeGainsTaunt.ToString()+"} "; 
			toString += "{Ability_Cooldown : "+_Ability_Cooldown.ToString()+"} "; 
			toString += "{Ability_Sprite : "+_Ability_Sprite.ToString()+"} "; 
			toString += "{Ability_HealSelf : "+_Ability_HealSelf.ToString()+"} "; 
			toString += "{Ability_HealRnd : "+_Ability_HealRnd.ToString()+"} "; 
			toString += "{Ability_HealAll : "+_Ability_HealAll.ToString()+"} "; 
			toString += "{Ability_HitTarget : "+_Ability_HitTarget.ToString()+"} "; 
			toString += "{Ability_HitRnd : "+_Ability_HitRnd.ToString()+"} "; 
			toString += "{Ability_HitWeakest : "+_Ability_HitWeakest.ToString()+"} "; 
			toString += "{Ability_HitAll : "+_Ability_HitAll.ToString()+"} "; 
			toString += "{Ability_AddDmgSelf : "+_Ability_AddDmgSelf.ToString()+"} "; 
			toString += "{Ability_AddDmgRnd : "+_Ability_AddDmgRnd.ToString()+"} "; 
			toString += "{Ability_AddDmgAll : "+_Ability_AddDmgAll.ToString()+"} "; 
			toString += "{Ability_SubDmgTarget : "+_Ability_SubDmgTarget.ToString()+"} "; 
			toString += "{Ability_SubDmgRnd : "+_Ability_SubDmgRnd.ToString()+"} "; 
			toString += "{Ability_SubDmgAll : "+_Ability_SubDmgAll.ToString()+"} "; 
			toString += "{Ability_AddArmorSelf : "+_Ability_AddArmorSelf.ToString()+"} "; 
			toString += "{Ability_AddArmorRnd : "+_Ability_AddArmorRnd.ToString()+"} "; 
			toString += "{Ability_AddArmorAll : "+_Ability_AddArmorAll.ToString()+"} "; 
			// Every piece appends a trailing space, so the result ends with a space after the last
			// pair.
			toString += "{Ability_HitPercTarget : "+_Ability_HitPercTarget.ToString()+"} "; 
			return toString;
		}
	}
}
