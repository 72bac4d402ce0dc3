/*
 * Describes a token as a type name plus a level, compared by value, and maps it to its row in the
 * Tokens table.
 */
using Google2u;
using System;

public class TokenDefinition {

    public string Type { get; private set; }
	public int Lvl { get; private set; }

    // Factory Method   
	public static TokenDefinition FromData(string type, int lvl)
    {
        TokenDefinition result = new TokenDefinition();
        result.Type = type;
        result.Lvl = lvl;
        return result;
	}

	/// <summary>
	/// Returns a new definition one level higher and leaves the given one unchanged.
	/// </summary>
	public static TokenDefinition HigherLvl(TokenDefinition td) {
		return FromData(td.Type, td.Lvl+1);
	}

	public override string ToString () {
		return string.Format ("[TokenDefinition: ID={0}, Lvl={1}]", Type, Lvl);
	}

    /// <summary>
    /// Uses the same test as Equals: two tokens fuse only when both type and level match.
    /// </summary>
    public static bool AreFusable(TokenDefinition td1, TokenDefinition td2) {
        return td1.Type.Equals(td2.Type) && td1.Lvl==td2.Lvl;
    }

    public override bool Equals(object obj) {
        if(obj == null) {
            return false;
        }
        TokenDefinition objAsTokenDef = obj as TokenDefinition;
        if(objAsTokenDef == null) {
            return false;
        }
        return Equals(objAsTokenDef);
    }

    public bool Equals(TokenDefinition other) {
        if(!Type.Equals(other.Type)) {
            return false;
        }
        if(Lvl != other.Lvl) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Equal definitions always hash equal. For example, FURY at level 1 gives 4*(1+1) = 8.
    /// </summary>
    public override int GetHashCode()
    {
        return Type.Length*(Lvl+1);
    }

    /// <summary>
    /// Looks up the row named &lt;Type&gt;_&lt;Lvl&gt;, for example FURY_1. A name with no matching
    /// row id falls back to SWIFTNESS_0 instead of throwing.
    /// </summary>
    public static TokensRow GetTokenRow(TokenDefinition td) {
        Tokens.rowIds row;
        try {
            row = (Tokens.rowIds) Enum.Parse(typeof(Tokens.rowIds), td.Type+"_"+td.Lvl);
        }
        catch(ArgumentException) {
            row = Tokens.rowIds.SWIFTNESS_0;
        }        
        return Tokens.Instance.GetRow(row);
    }    
}
