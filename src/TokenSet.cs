using Google2u;
using UnityEngine;

/// <summary>
/// Random picks over the token table.
/// </summary>
public class TokenSet
{
    /// <summary>
    /// A random row of the given level, each row as likely as its weight.
    /// </summary>
    public Tokens.rowIds GetRandomToken(int lvl = 0)
    {
        float total = 0f;
        foreach (TokensRow row in Tokens.Instance.Rows)
        {
            if (row._Lvl == lvl)
            {
                total += row._Weight;
            }
        }

        float roll = Random.value * total;
        int last = -1;
        for (int i = 0; i < Tokens.Instance.Rows.Count; i++)
        {
            TokensRow row = Tokens.Instance.Rows[i];
            if (row._Lvl != lvl || row._Weight <= 0f)
            {
                continue;
            }
            last = i;
            roll -= row._Weight;
            if (roll < 0f)
            {
                return (Tokens.rowIds)i;
            }
        }
        if (last < 0)
        {
            Debug.LogError("TokenSet - no token at level " + lvl);
            return Tokens.rowIds.SWIFTNESS_0;
        }
        return (Tokens.rowIds)last;
    }
}
