/*
 * Describes a card by type, level and an ordered token list, with properties set only through
 * FromData. The static helpers return new definitions instead of changing one: the next level,
 * tokens appended, or tokens removed. Other helpers map a definition to its table row, rarity and
 * display name. Equality compares type, level and each token in order.
 */
using Google2u;
using System;

public class CardDefinition
{

    public CardDefinition()
    {

    }

    public string Type { get; private set; }
    public int Lvl { get; private set; }

    public TokenDefinition[] TokenDefinitions { get; private set; }

    /// <summary>
    /// A null token list becomes an empty array, so definitions built here always have a
    /// TokenDefinitions array for Equals, ToString and GetHashCode to read Length from.
    /// </summary>
    public static CardDefinition FromData(string type, int lvl, TokenDefinition[] tokenDefinitions = null)
    {
        CardDefinition cd = new CardDefinition();

        cd.Type = type;
        cd.Lvl = lvl;

        if (tokenDefinitions == null)
        {
            tokenDefinitions = new TokenDefinition[0];
        }

        cd.TokenDefinitions = tokenDefinitions;

        return cd;
    }

    /// <summary>
    /// Built with no tokens, so raising the level drops any tokens the card had.
    /// </summary>
    public static CardDefinition HigherLvl(CardDefinition cd)
    {
        return FromData(cd.Type, cd.Lvl + 1);
    }

    public static CardDefinition AddTokens(CardDefinition cd, TokenDefinition[] tds)
    {
        // Existing tokens come first, then the new ones: two tokens plus one gives a three-element
        // array.
        TokenDefinition[] newtds = new TokenDefinition[cd.TokenDefinitions.Length + tds.Length];
        for (int i = 0; i < newtds.Length; i++)
        {
            newtds[i] = i < cd.TokenDefinitions.Length ? cd.TokenDefinitions[i] : tds[i - cd.TokenDefinitions.Length];
        }
        return FromData(cd.Type, cd.Lvl, newtds);
    }

    public static CardDefinition AddToken(CardDefinition cd, TokenDefinition td)
    {
        return AddTokens(cd, new[] { td });
    }

    public static CardDefinition RemoveTokens(CardDefinition cd)
    {
        return FromData(cd.Type, cd.Lvl);
    }

    public override string ToString()
    {
        string tokens = "[";
        for (int i = 0; i < TokenDefinitions.Length; i++)
        {
            tokens += TokenDefinitions[i].ToString();
        }
        tokens += "]";

        return String.Format("[CardDefinition: ID={0}, Lvl={1}, Tokens={2}]", Type, Lvl, tokens);
    }

    public static bool AreFusable(CardDefinition cd1, CardDefinition cd2)
    {
        // Compares only type and level, so cards with different tokens still count as fusable,
        // unlike under Equals.
        return cd1.Type.Equals(cd2.Type) && cd1.Lvl == cd2.Lvl;
    }

    public override bool Equals(object obj)
    {
        if (obj == null)
            return false;
        CardDefinition objAsCD = obj as CardDefinition;
        if (objAsCD == null)
            return false;
        else
            return Equals(objAsCD);
    }

    public bool Equals(CardDefinition other)
    {
        if (other == null)
        {
            return false;
        }
        if (Type.Equals(other.Type) == false)
        {
            return false;
        }
        if (Lvl != other.Lvl)
        {
            return false;
        }
        if(TokenDefinitions.Length != other.TokenDefinitions.Length)
        {
            return false;
        }
        // Tokens are compared pairwise by position, so the same tokens in a different order make
        // the definitions unequal.
        for(int i = 0; i < TokenDefinitions.Length; i++)
        {
            if(TokenDefinitions[i].Equals(other.TokenDefinitions[i]) == false)
            {
                return false;
            }
        }
        return true;
    }

    public override int GetHashCode()
    {
        // Uses only the type length, level and token count. Equal definitions share all three, so
        // the hash stays consistent with Equals.
        return this.Type.Length * (Lvl + 1) * (TokenDefinitions.Length + 1);
    }

    public static Cards.rowIds GetCardRowID(CardDefinition cd)
    {
        Cards.rowIds id;
        try
        {
            // Same Type_Lvl parsing and RAT_0 fallback as BattleCard.
            id = (Cards.rowIds)Enum.Parse(typeof(Cards.rowIds), cd.Type + "_" + cd.Lvl);
        }
        catch (ArgumentException)
        {
            id = Cards.rowIds.RAT_0;
        }
        return id;
    }

    public static CardsRow GetCardRow(CardDefinition cd)
    {

        return Cards.Instance.GetRow(GetCardRowID(cd));
    }

    public static CARD_RARITY GetCardRarity(CardDefinition cd)
    {
        CardsRow cr = GetCardRow(cd);

        return (CARD_RARITY)Enum.Parse(typeof(CARD_RARITY), cr._Rarity);
    }    

    public static string GetCardsName(CardDefinition cd)
    {
        CardsRow cr = GetCardRow(cd);
        // The row's type is lowercased and passed to KickStarterUtils.UppercaseFirst.
        return KickStarterUtils.UppercaseFirst(cr._Type.ToLower());
    }

}
