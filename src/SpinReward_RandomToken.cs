using UnityEngine;

/// <summary>
/// Grants one random token drawn from the token set when applied.
/// </summary>
public class SpinReward_RandomToken : AbstractSpinReward
{
    public override void ApplyReward()
    {
        //Get a random token ID
        Google2u.Tokens.rowIds rowID = TokenFactory.Instance.tokenSet.GetRandomToken();

        Google2u.TokensRow tokenRow = Google2u.Tokens.Instance.GetRow(rowID);
        TokenDefinition td = TokenDefinition.FromData(tokenRow._Type, tokenRow._Lvl);
        ImmortalUI.Instance.rewardPanel.ShowToken(td);
        PlayerTokens.Instance.AddTokenInBag(td, true);

        //Log additional token info for PlayerTokens analytics
        WorldLoggerDWL.Instance.Log_TokenGotFromCasino(td);
    }
}
