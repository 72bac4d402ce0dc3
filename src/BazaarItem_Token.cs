/*
 * A reward that gives count random tokens. Start shows the count on the label only when it is 2 or
 * more. GrantItem draws, shows and logs each token, then adds the whole batch to the bag in one
 * call.
 */
using UnityEngine;
using UnityEngine.UI;
using BrivaVia;
using CodeStage.AntiCheat.ObscuredTypes;
using Google2u;



	public class BazaarItem_Token : AbstractBazaarItem
	{
		public Text countText;
		
		public ObscuredInt count = 1;
		
		private void Start()
		{
			if ((int) count >= 2)
			{
				countText.text = "" + count;
			}
			else
			{
				countText.text = string.Empty;
			}
		}
		
		public override void GrantItem()
		{
			var tokenDefs = new TokenDefinition[(int) count];
			for (int i = 0; i < (int) count; i++)
			{
				var tokenRowId = TokenFactory.Instance.tokenSet.GetRandomToken(0);
				var tokenRow = Google2u.Tokens.Instance.GetRow(tokenRowId);
				
				var tokenDef = TokenDefinition.FromData(tokenRow._Type, tokenRow._Lvl);
				
				ImmortalUI.Instance.rewardPanel.ShowToken(tokenDef);
				tokenDefs[i] = tokenDef;
				
				WorldLoggerDWL.Instance.Log_TokenGotFromBazaar(tokenDef);
			}
			
			PlayerTokens.Instance.AddTokensInBag(tokenDefs, true);
		}
	}
