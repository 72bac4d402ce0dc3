/*
 * Shows exactly one of three spin options (free, ad or gems) and refreshes it whenever free spins,
 * ad availability or the spin count change while the button is enabled.
 */
using BrivaVia;
using UnityEngine;
using UnityEngine.UI;
using ObscuredTypes = CodeStage.AntiCheat.ObscuredTypes;

public class SpinButton : MonoBehaviour
{
    public GameObject freeSpinGO;
    public GameObject adSpinGO;
    public GameObject gemsSpinGO;

    public Text freeSpinText;
    public Text gemsPriceText;

    void OnEnable()
    {
        Lantelin.Currency.FreeSpins.CurrencyChanged += Refresh;
        PlayFabMaster.Instance.AdSpinChanged += Refresh;
        PlayFabMaster.Instance.SpinsSpinnedChanged += Refresh;

        Refresh(); //SetActive has to call manually on start
    }

    void OnDisable()
    {
        // Each unsubscription is guarded against a null currency or PlayFab instance.
        if (Lantelin.Currency != null && Lantelin.Currency.FreeSpins != null)
        {
            Lantelin.Currency.FreeSpins.CurrencyChanged -= Refresh;
        }
        if (PlayFabMaster.Instance != null)
        {
            PlayFabMaster.Instance.AdSpinChanged -= Refresh;
        }
        if (PlayFabMaster.Instance != null)
        {
            PlayFabMaster.Instance.SpinsSpinnedChanged -= Refresh;
        }
    }

    private void Refresh()
    {
        ObscuredTypes.ObscuredInt freeSpinCount = (ObscuredTypes.ObscuredInt)Lantelin.Currency.FreeSpins.Amount;
        

        // Any free spins take priority; next comes an ad spin if it is enabled and an ad is ready;
        // otherwise the gem price is shown.
        if (freeSpinCount > 0)
        {
            freeSpinGO.SetActive(true);
            adSpinGO.SetActive(false);
            gemsSpinGO.SetActive(false);

            // The count is appended only above one, so 3 free spins read as the SpinFree text
            // followed by (3).
            if (freeSpinCount > 1)
            {
                freeSpinText.text = I2.Loc.ScriptLocalization.MM_Casino.SpinFree + "(" + freeSpinCount + ")";
            }
            else
            {
                freeSpinText.text = I2.Loc.ScriptLocalization.MM_Casino.SpinFree;
            }
        }
        else if (PlayFabMaster.Instance.AdSpinEnabled && UnityAdsManager.Instance.IsAdReady())
        {
            freeSpinGO.SetActive(false);
            adSpinGO.SetActive(true);
            gemsSpinGO.SetActive(false);
        }
        else
        {
            freeSpinGO.SetActive(false);
            adSpinGO.SetActive(false);
            gemsSpinGO.SetActive(true);
            gemsPriceText.text = "" + PlayFabMaster.Instance.SpinPriceGems;
        }
    }
}
