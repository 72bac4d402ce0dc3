/// <summary>
/// A chest reward of random level 0 tokens.
/// </summary>
public class StarChestReward_Token : AbstractStarChestReward
{
    public int count = 1;

    public override void ApplyReward(bool root = true)
    {
        if (root)
        {
            AudioMaster.Instance.PlayCashManipulation();
        }
        // The array is sized by count, so count 0 gives an empty array: no token is shown, but the
        // bag is still saved.
        TokenDefinition[] tokens = new TokenDefinition[count];
        for (int i = 0; i < count; i++)
        {
            Google2u.TokensRow row = Google2u.Tokens.Instance.GetRow(TokenFactory.Instance.tokenSet.GetRandomToken(0));
            tokens[i] = TokenDefinition.FromData(row._Type, row._Lvl);
            ImmortalUI.Instance.rewardPanel.ShowToken(tokens[i]);
            WorldLoggerDWL.Instance.Log_TokenGotInCampaign(tokens[i]);
        }
        // One save covers the whole batch, after every token has been shown and logged.
        PlayerTokens.Instance.AddTokensInBag(tokens, true);
    }
}
