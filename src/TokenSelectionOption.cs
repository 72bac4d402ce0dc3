using Google2u;

/// <summary>
/// Which of the bag's tokens a token picker lists.
/// </summary>
public class TokenSelectionOption
{
    private bool mergeableOnly;

    private TokenSelectionOption()
    {
    }

    public static TokenSelectionOption All()
    {
        return new TokenSelectionOption();
    }

    /// <summary>
    /// Only tokens below their max level, which a merge can raise.
    /// </summary>
    public static TokenSelectionOption TokenMerge()
    {
        return new TokenSelectionOption { mergeableOnly = true };
    }

    public bool TokenPass(TokenDefinition td)
    {
        if (!mergeableOnly)
        {
            return true;
        }
        TokensRow row = TokenDefinition.GetTokenRow(td);
        return row._Lvl < row._MaxLvl;
    }
}
