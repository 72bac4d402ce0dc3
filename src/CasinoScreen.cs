using BrivaVia;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// The casino: a spin is paid with a free spin, else with a rewarded video while the day's ad spin
/// is on, else with gems at the day's price (each gem spin raises it); then the wheel is filled
/// with rewards picked by weight and spun, and the reward it stops on is applied.
/// </summary>
public class CasinoScreen : MonoBehaviour
{
    public delegate AbstractSpinReward GetSpinRewardDelegate();

    public GameObject panel;
    public Spin spin;
    public SpinRewardWeight[] spinRewards;

    private WeightedRandom<AbstractSpinReward> wR;
    private bool spinning;

    void Start()
    {
        wR = new WeightedRandom<AbstractSpinReward>();
        wR.SetWeights(spinRewards);
        spin.SpinningDoneEvent += SpinningDone;
    }

    public void Show()
    {
        panel.SetActive(true);
    }

    public void Hide()
    {
        panel.SetActive(false);
    }

    public void SpinTapped()
    {
        if (spinning)
        {
            return;
        }

        PlayFabMaster master = PlayFabMaster.Instance;
        if (Lantelin.Currency.FreeSpins.Amount > 0)
        {
            spinning = true;
            Lantelin.Currency.FreeSpins.SubtractCurrency(1, Paid);
        }
        else if (master.AdSpinEnabled && UnityAdsManager.Instance.IsAdReady())
        {
            spinning = true;
            UnityAdsManager.Instance.ShowAd(AdWatched);
        }
        else if (Lantelin.Currency.Gems.Amount >= master.SpinPriceGems)
        {
            spinning = true;
            AudioMaster.Instance.PlayCashManipulation();
            Lantelin.Currency.Gems.SubtractCurrency(master.SpinPriceGems, GemsPaid);
        }
        else
        {
            ImmortalUI.Instance.stuffShopScreen.Show();
        }
    }

    private void AdWatched(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            PlayFabMaster.Instance.dataSaver.UpdateAdSpinEnabled(false);
        }
        Paid(result == ShowResult.Finished);
    }

    private void GemsPaid(bool paid)
    {
        if (paid)
        {
            PlayFabMaster.Instance.dataSaver.UpdateSpinsSpinned(PlayFabMaster.Instance.SpinsSpinned + 1);
        }
        Paid(paid);
    }

    private void Paid(bool paid)
    {
        if (paid)
        {
            spin.GenerateReward(GetSpinReward);
            spin.StartSpin();
        }
        else
        {
            spinning = false;
        }
    }

    private AbstractSpinReward GetSpinReward()
    {
        return wR.Next();
    }

    private void SpinningDone()
    {
        spinning = false;
        spin.SpinnedReward.ApplyReward();
    }
}
