/*
 * Converts a list of card definitions to and from one delimited string. Each card is written as
 * type, level and an optional token list, separated by commas. Tokens are joined by '-', each with
 * its type and level split by '@', and every card ends with ';'. Deserializing splits in the
 * reverse order and drops empty entries, which removes both the trailing ';' and the empty token
 * field of a card with no tokens. Types and levels must not contain any of the four delimiters.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Text;

public class CardSerializer {

	const char OUTER_CARD_DELIMITER = ';';
	const char INNER_CARD_DELIMITER = ',';	
	const char OUTER_TOKEN_DELIMITER = '-';
	const char INNER_TOKEN_DELIMITER = '@';

	private static void SerializeCard(CardDefinition cardDefinition, StringBuilder sb) {
		sb.Append(cardDefinition.Type);
		sb.Append(INNER_CARD_DELIMITER);
		sb.Append(cardDefinition.Lvl);
		sb.Append(INNER_CARD_DELIMITER);
		// A card with no tokens still ends with the comma after its level, which leaves an empty
		// third field.
		for(int i=0;i<cardDefinition.TokenDefinitions.Length;i++) { 
			sb.Append(cardDefinition.TokenDefinitions[i].Type);
			sb.Append(INNER_TOKEN_DELIMITER);
			sb.Append(cardDefinition.TokenDefinitions[i].Lvl);			
			if(i<cardDefinition.TokenDefinitions.Length-1) {
				sb.Append(OUTER_TOKEN_DELIMITER);
			}			
		}    		
	}

	/// <summary>
	/// Example: "SKELETON,2,FURY@1-RABBIES@2" splits into type SKELETON, level 2 and two tokens,
	/// FURY level 1 and RABBIES level 2. int.Parse throws on a non-numeric level, and a card with
	/// fewer than two fields throws when items[1] is read.
	/// </summary>
	private static CardDefinition DeserializeCard(string input) {		
		string[] items = input.Split(new char[] { INNER_CARD_DELIMITER }, StringSplitOptions.RemoveEmptyEntries);		
		string type = items[0];
		int lvl = int.Parse(items[1]);
		TokenDefinition[] tds = new TokenDefinition[0];
		if(items.Length >= 3) {
			string[] tokens = items[2].Split(new char[] { OUTER_TOKEN_DELIMITER }, StringSplitOptions.RemoveEmptyEntries);
			tds = new TokenDefinition[tokens.Length];
			for(int i=0;i<tokens.Length;i++){
				string[] tokenValues = tokens[i].Split(new char[] { INNER_TOKEN_DELIMITER }, StringSplitOptions.RemoveEmptyEntries);
				string tokenType = tokenValues[0];				
				int tokenLvl = int.Parse(tokenValues[1]);
				tds[i] = TokenDefinition.FromData(tokenType, tokenLvl);				
			}
		}		
		return CardDefinition.FromData(type, lvl, tds);
	}  

	public static string SerializeCards(List < CardDefinition > cardDefinitions) {
        // The starting capacity allows 30 characters per card; the builder grows beyond that when
        // needed.
        StringBuilder sb = new StringBuilder(30 * cardDefinitions.Count);
        for(int i = 0; i < cardDefinitions.Count; i++) {
            SerializeCard(cardDefinitions[i], sb);
            sb.Append(OUTER_CARD_DELIMITER);
        }
        return sb.ToString();
    }    

    public static List < CardDefinition > DeserializeCards(string input) {
		// Null or empty input yields an empty list rather than an error.
		if(!string.IsNullOrEmpty(input)) {
            string[] cards = input.Split(new char[] { OUTER_CARD_DELIMITER }, StringSplitOptions.RemoveEmptyEntries);
            List < CardDefinition > result = new List < CardDefinition > ();
            for (int i = 0; i<cards.Length; i++) {
                result.Add(DeserializeCard(cards[i]));
            }
            return result;
		}
		return new List < CardDefinition >();
	}

	/// <summary>
	/// Round-trips three sample cards holding zero, one and three tokens, then logs the string and
	/// each decoded card.
	/// </summary>
	public static void Test() {
		TokenDefinition t0 = TokenDefinition.FromData("FURY", 1);
		TokenDefinition t1 = TokenDefinition.FromData("RABBIES", 2);
		TokenDefinition t2 = TokenDefinition.FromData("RABBIES", 3);
		CardDefinition c1 = CardDefinition.FromData("RAT", 1, new TokenDefinition[] { });
		CardDefinition c2 = CardDefinition.FromData("SKELETON", 2, new TokenDefinition[] { t0 });
		CardDefinition c3 = CardDefinition.FromData("BALROG", 3, new TokenDefinition[] { t0, t1, t2 });
		List < CardDefinition > original = new List < CardDefinition > ();
		original.Add(c1);
		original.Add(c2);
		original.Add(c3);
		string s1 = SerializeCards(original);
        Debug.Log(s1);
		List < CardDefinition > test = DeserializeCards(s1);
        for(int i = 0;i<test.Count;i++){
            Debug.Log("Card" + i + " - " + test[i].ToString());
        }		
    }
}
