/*
 * Sells a random token draw for either tickets or gems, at prices read from PlayFabMaster. Each
 * Draw method checks the balance, plays a sound, asks the currency to subtract the price with
 * DrawToken as the callback, and sends an analytics event. If the callback reports payment,
 * DrawToken picks a token, shows it in the reward panel, adds it to the bag and logs it.
 */
using UnityEngine;
using UnityEngine.UI;
using static BrivaVia.Lantelin;
using UnityEngine.Analytics;

public class TokenDrawScreen : MonoBehaviour {

	public GameObject panel;

	[Header("Draw Button Texts")]
	public Text price_draw_tickets_text;
	public Text price_draw_gems_text;

	public void Show () {
		price_draw_tickets_text.text = "" + PlayFabMaster.Instance.TokenDrawPriceTickets;
		price_draw_gems_text.text = "" + PlayFabMaster.Instance.TokenDrawPriceGems;
		panel.SetActive(true);
	}


	public void Hide () {
		panel.SetActive(false);
	}


	public void DrawTickets () {
		// The price is cast to int for both the balance check and the subtraction. If the balance
		// is short, nothing happens and no message is shown.
		if(Currency.Tickets.Amount >= (int)PlayFabMaster.Instance.TokenDrawPriceTickets){
			AudioMaster.Instance.PlayCashManipulation();
			Currency.Tickets.SubtractCurrency((int)PlayFabMaster.Instance.TokenDrawPriceTickets, DrawToken);
			// The event is sent when the subtraction is requested and does not depend on the paid
			// flag that DrawToken later gets.
			Analytics.CustomEvent("TokenDrawn", new System.Collections.Generic.Dictionary<string, object> { { "DrawType", "Tickets" } });
		}
	}
	public void DrawGems () {
		if(Currency.Gems.Amount >= (int)PlayFabMaster.Instance.TokenDrawPriceGems){
			AudioMaster.Instance.PlayCashManipulation();
			Currency.Gems.SubtractCurrency((int)PlayFabMaster.Instance.TokenDrawPriceGems, DrawToken);
			Analytics.CustomEvent("TokenDrawn", new System.Collections.Generic.Dictionary<string, object> { { "DrawType", "Gems" } });
		}
	}
	private void DrawToken (bool paid) {
		if(paid){
			float rand = Random.value;
			// This is an even split: rand below 0.5 passes 1 to GetRandomToken, and anything else
			// passes 0.
			int typeRare = rand < 0.5f ? 1 : 0;

			Google2u.Tokens.rowIds rid = TokenFactory.Instance.tokenSet.GetRandomToken(typeRare);
			Google2u.TokensRow dt = Google2u.Tokens.Instance.GetRow( rid );

			// The token is built from the row's type and level columns, and that same definition
			// is shown and then added to the bag.
			TokenDefinition td = TokenDefinition.FromData(dt._Type, dt._Lvl);

			ImmortalUI.Instance.rewardPanel.ShowToken(td);

			PlayerTokens.Instance.AddTokenInBag(td);
			WorldLoggerDWL.Instance.Log_TokenDrawn(td);
		}else{
			Debug.LogWarning("Token draw was not paid");
		}
	}
}
