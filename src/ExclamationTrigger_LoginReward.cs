/*
 * Lights the login reward marker while PlayFabMaster's LoginRewardEnabled is true. It re-evaluates
 * on each LoginRewardChanged event and once through CallAfterEverythingIsLoaded.
 */
using UnityEngine;

public class ExclamationTrigger_LoginReward : AbstractExclamationTrigger
{
    // =======================================================================================
    // COMPONENT METHODS
    // =======================================================================================

    void Start()
    {
        PlayFabMaster.Instance.LoginRewardChanged += Refresh;
        PlayFabMaster.Instance.CallAfterEverythingIsLoaded(Refresh);
    }

    void OnDestroy()
    {
        if (PlayFabMaster.Instance != null) {
            PlayFabMaster.Instance.LoginRewardChanged -= Refresh;
        }
    }

    // =======================================================================================
    // METHODS
    // =======================================================================================
    private void Refresh()
    {
        // Mirrors the same flag that LoginRewardButton uses to enable its button and that its
        // GrabReward clears.
        TriggerExclamationTriggered(PlayFabMaster.Instance.LoginRewardEnabled);
    }
}
