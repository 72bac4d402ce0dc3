/*
 * Lights the arena marker while the arena reward is unclaimed and the player level is at least
 * minPlayerLvl. It re-evaluates on each ArenaRewardClaimedChanged event and once through
 * CallAfterEverythingIsLoaded.
 */
using UnityEngine;

public class ExclamationTrigger_ArenaReward : AbstractExclamationTrigger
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
        PlayFabMaster.Instance.ArenaRewardClaimedChanged += Refresh;
        PlayFabMaster.Instance.CallAfterEverythingIsLoaded(Refresh);
    }

    void OnDestroy()
    {
        // Skips unsubscribing when no PlayFabMaster instance exists.
        if (PlayFabMaster.Instance != null) {
            PlayFabMaster.Instance.ArenaRewardClaimedChanged -= Refresh;
        }
    }

    // =======================================================================================
    // METHODS
    // =======================================================================================
    private void Refresh()
    {
        // Both conditions must hold. With minPlayerLvl 5 and player level 4, the marker stays off
        // even though the reward is unclaimed.
        TriggerExclamationTriggered(PlayFabMaster.Instance.ArenaRewardClaimed == false && PlayFabMaster.Instance.PlayerLevel >= minPlayerLvl);
    }
}
