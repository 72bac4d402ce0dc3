using BrivaVia;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// A chest reward of an amount of one currency.
/// </summary>
public class StarChestReward_Currency : AbstractStarChestReward
{
    public CurrencyManager.CURRENCY_TYPE currency;
    public ObscuredInt amount = 100;

    /// <summary>
    /// root: the chest gives this reward itself (and plays its sound).
    /// </summary>
    public override void ApplyReward(bool root = true)
    {
        if (root)
        {
            AudioMaster.Instance.PlayCashManipulation();
        }
        Lantelin.Currency.GetCurrency(currency).Amount += amount;
        ImmortalUI.Instance.rewardPanel.ShowCurrency(currency, amount);
    }
}
