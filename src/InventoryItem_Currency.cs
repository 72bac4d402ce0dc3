using BrivaVia;
using UnityEngine.UI;

/// <summary>
/// A backpack item holding an amount of one currency (gems or gold).
/// </summary>
public class InventoryItem_Currency : InventoryItem
{
    public CurrencyManager.CURRENCY_TYPE currency;
    public Text amountText;

    private int amount;
    public int Amount
    {
        get { return amount; }
        set
        {
            amount = value;
            amountText.text = Lantelin.Utils.GetFormatedAmount(amount);
        }
    }

    protected override void Grant()
    {
        Lantelin.Currency.GetCurrency(currency).AddCurrency(Amount);
        ImmortalUI.Instance.rewardPanel.ShowCurrency(currency, Amount);
    }
}
