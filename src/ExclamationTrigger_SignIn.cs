/*
 * Lights the sign-in marker while the current daily reward on DailyRewardPath is unclaimed. It
 * re-evaluates when the current reward changes, when it is claimed, and once through
 * CallAfterEverythingIsLoaded.
 */
using UnityEngine;

public class ExclamationTrigger_SignIn : AbstractExclamationTrigger
{
    // =======================================================================================
    // COMPONENT METHODS
    // =======================================================================================

    void Start()
    {
        // Both events share one handler; Refresh reads the claimed flag again each time, so it
        // does not matter which event fired.
        BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentRewardChangedEvent += Refresh;
        BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentRewardClaimedEvent += Refresh;
        PlayFabMaster.Instance.CallAfterEverythingIsLoaded(Refresh);
    }

    void OnDestroy()
    {
        if (BrivaVia.Lantelin.SignUp != null && BrivaVia.Lantelin.SignUp.DailyRewardPath != null) {
            BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentRewardChangedEvent -= Refresh;
            BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentRewardClaimedEvent -= Refresh;
        }
    }

    // =======================================================================================
    // METHODS
    // =======================================================================================
    private void Refresh()
    {
        TriggerExclamationTriggered(!BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentRewardClaimed);
    }
}
