/*
 * Lights the achievements marker when the achievement screen reports anything claimable. It
 * re-evaluates each time the main screen is shown, and once through PlayFabMaster's
 * CallAfterEverythingIsLoaded.
 */
using UnityEngine;

public class ExclamationTrigger_Achievements : AbstractExclamationTrigger
{
    // =======================================================================================
    // VARIABLES
    // =======================================================================================

    public MainScreen mainScreen;
    public AchievementScreen achievementScreen;

    // =======================================================================================
    // COMPONENT METHODS
    // =======================================================================================

    void Start()
    {
        mainScreen.MainScreenShown += Refresh;
        PlayFabMaster.Instance.CallAfterEverythingIsLoaded(Refresh);
    }

    void OnDestroy()
    {
        // Unity's null check is also true for a destroyed object, so the unsubscription is skipped
        // when the main screen is already gone during teardown.
        if (mainScreen != null) {
            mainScreen.MainScreenShown -= Refresh;
        }
    }

    // =======================================================================================
    // METHODS
    // =======================================================================================
    private void Refresh()
    {
        TriggerExclamationTriggered(achievementScreen.IsAnyAchievementClaimable());
    }
}
