/*
 * Wheel reward that grants a random amount of one currency, rolled once in Start and shown with
 * the icon matching the currency type.
 */
using UnityEngine;
using ObscuredTypes = CodeStage.AntiCheat.ObscuredTypes;

public class SpinReward_Currency : AbstractSpinReward
{
    /// <summary>
    /// Both bounds are reachable: Start adds 1 to the upper bound because the int Random.Range
    /// excludes it, so the defaults give 5000 to 10000.
    /// </summary>
    public ObscuredTypes.ObscuredInt minValue = 5000;
    public ObscuredTypes.ObscuredInt maxValue = 10000;

    public UnityEngine.UI.Text rewardAmountText;
    public GameObject icon_gold;
    public GameObject icon_gems;
    public GameObject icon_food;
    public GameObject icon_freeSpin;
    public GameObject icon_dust;

    private ObscuredTypes.ObscuredInt rewardAmount;

    public BrivaVia.CurrencyManager.CURRENCY_TYPE currency;

    // Use this for initialization
    void Start()
    {
        //Randomize reward amount
        rewardAmount = (ObscuredTypes.ObscuredInt)Random.Range((int)minValue, (int)maxValue + 1);
        rewardAmountText.text = BrivaVia.Lantelin.Utils.GetFormatedAmount(rewardAmount);

        //Show proper sprite
        icon_gold.SetActive(currency == BrivaVia.CurrencyManager.CURRENCY_TYPE.GOLD);
        icon_gems.SetActive(currency == BrivaVia.CurrencyManager.CURRENCY_TYPE.GEMS);
        icon_food.SetActive(currency == BrivaVia.CurrencyManager.CURRENCY_TYPE.FOOD);
        icon_freeSpin.SetActive(currency == BrivaVia.CurrencyManager.CURRENCY_TYPE.FREE_SPINS);
        icon_dust.SetActive(currency == BrivaVia.CurrencyManager.CURRENCY_TYPE.DUST);
    }

    /// <summary>
    /// Grants the amount drawn in Start, so the number shown is the one added.
    /// </summary>
    public override void ApplyReward()
    {
        AudioMaster.Instance.PlayCashManipulation();

        //Apply reward
        BrivaVia.Lantelin.Currency.GetCurrency(currency).Amount += rewardAmount;

        //Show reward panel
        ImmortalUI.Instance.rewardPanel.ShowCurrency(currency, rewardAmount);
    }
}
