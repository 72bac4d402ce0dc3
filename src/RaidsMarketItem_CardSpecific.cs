/*
 * Sells one fixed card chosen in the inspector. Refresh shows its preview, its localized name and
 * a description built from that name. GrantItem adds exactly that card to the deck and shows it as
 * a reward.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using Google2u;
using I2.Loc;

public class RaidsMarketItem_CardSpecific : RaidsMarketItem_BaseClass 
{
	// FIELDS: ---------------------------------
	public Google2u.Cards.rowIds card;
	public CardPreview cardPreview;
	public UnityEngine.UI.Text titleText;
	public UnityEngine.UI.Text descText;
	// -----------------------------------------

	public override void Refresh()
	{
		cardPreview.RowID = card;
		// The key is built from the enum name; for example, a row id Foo reads Cards/Foo_Name.
		string title = ScriptLocalization.Get("Cards/" + card.ToString() + "_Name");
		titleText.text = title;
		descText.text = ScriptLocalization.MP_Raids_Market.SpecificCardDesc.Replace("{NAME}", title);
	}


	public override void GrantItem()
	{
		Google2u.CardsRow row = Google2u.Cards.Instance.GetRow(card);
		CardDefinition c = CardDefinition.FromData(row._Type, row._Lvl);
		
		PlayerCards.Instance.AddCardToDeck(c, true);
		ImmortalUI.Instance.rewardPanel.ShowCard(c);
		
		WorldLoggerDWL.Instance.Log_CardGotFromRaidsMarket(c);
	}
	
}
