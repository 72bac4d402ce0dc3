/*
 * Lights the casino marker whenever the free spins amount is above zero. It re-evaluates on every
 * change of that currency and once through CallAfterEverythingIsLoaded.
 */
using UnityEngine;

public class ExclamationTrigger_Casino : AbstractExclamationTrigger
{
    // =======================================================================================
    // COMPONENT METHODS
    // =======================================================================================

    void Start()
    {
        BrivaVia.Lantelin.Currency.FreeSpins.CurrencyChanged += Refresh;
        PlayFabMaster.Instance.CallAfterEverythingIsLoaded(Refresh);
    }

    void OnDestroy()
    {
        // Each link in the chain is checked, so teardown does not depend on the currency objects
        // still existing.
        if (BrivaVia.Lantelin.Currency != null && BrivaVia.Lantelin.Currency.FreeSpins != null) {
            BrivaVia.Lantelin.Currency.FreeSpins.CurrencyChanged -= Refresh;
        }
    }

    // =======================================================================================
    // METHODS
    // =======================================================================================
    private void Refresh()
    {
        TriggerExclamationTriggered(BrivaVia.Lantelin.Currency.FreeSpins.Amount > 0);
    }
}
