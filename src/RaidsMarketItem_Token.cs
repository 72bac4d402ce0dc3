/// <summary>
/// Grants one random token. It draws a row id from the token factory's set and builds a definition
/// from that row's type and level. It then adds the token to the player's bag, shows it in the
/// reward panel and logs it; Refresh has nothing to draw.
/// </summary>
public class RaidsMarketItem_Token : RaidsMarketItem_BaseClass
{
	public override void Refresh()
	{}

	public override void GrantItem()
	{
		Google2u.Tokens.rowIds rowId = TokenFactory.Instance.tokenSet.GetRandomToken();

        Google2u.TokensRow row = Google2u.Tokens.Instance.GetRow(rowId);
        TokenDefinition definition = TokenDefinition.FromData(row._Type, row._Lvl);

		PlayerTokens.Instance.AddTokenInBag(definition, true);
        ImmortalUI.Instance.rewardPanel.ShowToken(definition);

        WorldLoggerDWL.Instance.Log_TokenGotFromRaidsMarket(definition);
	}
}
