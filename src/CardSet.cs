using System.Collections.Generic;
using Google2u;
using UnityEngine;

/// <summary>
/// Random picks over the card table.
/// </summary>
public class CardSet
{
    /// <summary>
    /// A random row of the given rarity and level, each such row equally likely.
    /// </summary>
    public Cards.rowIds GetRandomCard(CARD_RARITY rarity, int lvl = 0)
    {
        string rarityName = rarity.ToString();
        List<int> matching = new List<int>();
        List<CardsRow> rows = Cards.Instance.Rows;
        for (int i = 0; i < rows.Count; i++)
        {
            if (rows[i]._Rarity == rarityName && rows[i]._Lvl == lvl)
            {
                matching.Add(i);
            }
        }
        if (matching.Count == 0)
        {
            Debug.LogError("CardSet - no card of rarity " + rarity + " at level " + lvl);
            return Cards.rowIds.RAT_0;
        }
        return (Cards.rowIds)matching[Random.Range(0, matching.Count)];
    }
}
