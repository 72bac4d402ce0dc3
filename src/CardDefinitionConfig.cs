/*
 * Converts inspector-set card and token row IDs into a CardDefinition. It looks up each row and
 * passes its type and level to the matching FromData.
 */
using Google2u;
using UnityEngine;

public class CardDefinitionConfig : MonoBehaviour {

	public Cards.rowIds rowID;

    public Tokens.rowIds[] tokens;

    private CardsRow dataRow;

    /// <summary>
    /// The card row is fetched on first access and reused afterwards.
    /// </summary>
    private CardsRow DataRow
    {
        get
        {
            if (dataRow == null)
            {
                dataRow = Cards.Instance.GetRow(rowID);
            }
            return dataRow;
        }
    }

    public CardDefinition GetCardDefinition()
    {
        TokenDefinition[] tds = new TokenDefinition[tokens.Length];

        // Token order in the inspector array is kept, which matters for BattleCard's
        // order-dependent token math.
        for(int i = 0; i < tokens.Length; i++)
        {
            TokensRow tr = Tokens.Instance.GetRow(tokens[i]);
            tds[i] = TokenDefinition.FromData(tr._Type, tr._Lvl);
        }

        return CardDefinition.FromData(DataRow._Type, DataRow._Lvl, tds);
    }

}
