/*
 * Lights the ruby marker when the ruby mine holds more than zero and the player level is at least
 * minPlayerLvl. It re-evaluates on each change of that currency and once through
 * CallAfterEverythingIsLoaded.
 */
using UnityEngine;

public class ExclamationTrigger_RubiesToClaim : AbstractExclamationTrigger
{
    // =======================================================================================
    // VARIABLES
    // =======================================================================================
    public int minPlayerLvl = 1;

    // =======================================================================================
    // COMPONENT METHODS
    // =======================================================================================

    void Start()
    {
        BrivaVia.Lantelin.Currency.RubyMine.CurrencyChanged += Refresh;
        PlayFabMaster.Instance.CallAfterEverythingIsLoaded(Refresh);
    }

    void OnDestroy()
    {
        if (BrivaVia.Lantelin.Currency != null && BrivaVia.Lantelin.Currency.RubyMine != null) {
            BrivaVia.Lantelin.Currency.RubyMine.CurrencyChanged -= Refresh;
        }
    }

    // =======================================================================================
    // METHODS
    // =======================================================================================
    private void Refresh()
    {
        // No level-change event is subscribed here, so only the currency event and the initial
        // call re-evaluate this. For example, 3 rubies at level 0 with minPlayerLvl 1 leaves the
        // marker off.
        TriggerExclamationTriggered(BrivaVia.Lantelin.Currency.RubyMine.Amount > 0 && PlayFabMaster.Instance.PlayerLevel >= minPlayerLvl);
    }
}
