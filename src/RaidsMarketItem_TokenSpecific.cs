/*
 * Sells one fixed token, chosen in the inspector through the token field. Refresh points the
 * preview at that row and fills the title and description with its localized name. GrantItem
 * builds a definition from the row's type and level, then bags, shows and logs the token the same
 * way as the random token item.
 */
using UnityEngine.UI;

public class RaidsMarketItem_TokenSpecific : RaidsMarketItem_BaseClass
{
	public Google2u.Tokens.rowIds token;
	public TokenPreview tokenPreview;
	public Text title;
	public Text desc;

	public override void Refresh()
	{
		tokenPreview.RowID = token;
		// The localization key is built from the enum value's name, as "Tokens/" + name + "_Name".
		string tokenName = I2.Loc.ScriptLocalization.Get("Tokens/" + token + "_Name");
		title.text = tokenName;
		desc.text = I2.Loc.ScriptLocalization.MP_Raids_Market.SpecificTokenDesc.Replace("{NAME}", tokenName);
	}

	public override void GrantItem()
	{
		Google2u.TokensRow row = Google2u.Tokens.Instance.GetRow(token);
        TokenDefinition definition = TokenDefinition.FromData(row._Type, row._Lvl);

		PlayerTokens.Instance.AddTokenInBag(definition, true);
        ImmortalUI.Instance.rewardPanel.ShowToken(definition);

        WorldLoggerDWL.Instance.Log_TokenGotFromRaidsMarket(definition);
	}
}
