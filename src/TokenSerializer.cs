/*
 * Converts a list of token definitions to and from text. Each token is written as its type, a
 * comma and its level, followed by ';'. For example, FURY level 1 and RABBIES level 2 give
 * "FURY,1;RABBIES,2;". Null or empty input deserializes to an empty list, and empty entries, such
 * as the one after the last ';', are skipped.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Text;

public class TokenSerializer {

	const char OUTER_TOKEN_DELIMITER = ';';
	const char INNER_TOKEN_DELIMITER = ',';

	public static string SerializeTokens(List < TokenDefinition > tokenDefinitions) {
        StringBuilder sb = new StringBuilder(10 * tokenDefinitions.Count);
        for(int i = 0; i < tokenDefinitions.Count; i++) {
            SerializeToken(tokenDefinitions[i], sb);
            sb.Append(OUTER_TOKEN_DELIMITER);
        }
        return sb.ToString();
    }

    private static void SerializeToken(TokenDefinition tokenDefinition, StringBuilder sb) {
		sb.Append(tokenDefinition.Type);
		sb.Append(INNER_TOKEN_DELIMITER);
		sb.Append(tokenDefinition.Lvl);		
	}    

	public static List < TokenDefinition > DeserializeTokens(string input) {
		if(!string.IsNullOrEmpty(input)) {
            string[] tokens = input.Split(new char[] { OUTER_TOKEN_DELIMITER }, StringSplitOptions.RemoveEmptyEntries);
            List < TokenDefinition > result = new List < TokenDefinition > ();
            foreach(string token in tokens) {
                result.Add(DeserializeToken(token));
            }
            return result;
        }
		return new List < TokenDefinition >();
	}    

	/// <summary>
	/// int.Parse throws on a non-numeric level, and a token with no level field throws when
	/// items[1] is read.
	/// </summary>
	private static TokenDefinition DeserializeToken(string input) {		
		string[] items = input.Split(new char[] { INNER_TOKEN_DELIMITER }, StringSplitOptions.RemoveEmptyEntries);		
		return TokenDefinition.FromData(items[0], int.Parse(items[1]));
	}
}
