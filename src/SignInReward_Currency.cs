/*
 * Grants a fixed amount of one currency type as a sign-in reward. Start shows only the icon for
 * the chosen type, though all four labels get the same formatted amount; GrandReward plays a
 * sound, adds the amount to that currency and shows it in the reward panel.
 */
using UnityEngine;
using UnityEngine.UI;

using BrivaVia;
using static BrivaVia.Lantelin;



public class SignInReward_Currency : AbstractSignInReward
{
    public CurrencyManager.CURRENCY_TYPE type;
    public GameObject goldGO;
    public Text goldText;
    public GameObject gemsGO;
    public Text gemsText;
    public GameObject dustGO;
    public Text dustText;
    public GameObject ticketsGO;
    public Text ticketsText;

    public int amount = 1000;


    private void Start()
    {
        // A type outside these four leaves every icon hidden.
        goldGO.SetActive(type == CurrencyManager.CURRENCY_TYPE.GOLD);
        gemsGO.SetActive(type == CurrencyManager.CURRENCY_TYPE.GEMS);
        dustGO.SetActive(type == CurrencyManager.CURRENCY_TYPE.DUST);
        ticketsGO.SetActive(type == CurrencyManager.CURRENCY_TYPE.TICKETS);
        goldText.text = Utils.GetFormatedAmount( amount );
        gemsText.text = Utils.GetFormatedAmount( amount );
        dustText.text = Utils.GetFormatedAmount( amount );
        ticketsText.text = Utils.GetFormatedAmount( amount );
    }



    public override void GrandReward()
    {
        AudioMaster.Instance.PlayCashManipulation();

        Lantelin.Currency.GetCurrency(type).Amount += amount;

        ImmortalUI.Instance.rewardPanel.ShowCurrency( type, amount );
    }
}
