/*
 * Grants count random tokens as a sign-in reward. Each token is drawn, shown in the reward panel
 * and logged one at a time, then all of them go into the bag in one call.
 */
using UnityEngine;
using UnityEngine.UI;

using Google2u;


public class SignInReward_Token : AbstractSignInReward
{
    public Text countText;
    public int count = 1;

    private void Start()
    {
        // A count of 1 or less shows no number, so only two or more tokens get a label.
        if( count >= 2 )
        {
            countText.text = string.Empty + count;
        }
        else
        {
            countText.text = string.Empty;
        }
    }



    public override void GrandReward()
    {
        TokenDefinition[] tokenDefs = new TokenDefinition[count];

        for(int i = 0; i < count; i++)
        {
            Google2u.Tokens.rowIds tokenId = TokenFactory.Instance.tokenSet.GetRandomToken(0);
            TokensRow row = Google2u.Tokens.Instance.GetRow( tokenId );
            TokenDefinition tokenDef = TokenDefinition.FromData( row._Type, row._Lvl );

            ImmortalUI.Instance.rewardPanel.ShowToken( tokenDef );

            tokenDefs[i] = tokenDef;

            WorldLoggerDWL.Instance.Log_TokenGotFromSignIn( tokenDef );
        }

        PlayerTokens.Instance.AddTokensInBag( tokenDefs, true );
    }
}
