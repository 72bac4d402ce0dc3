/*
 * Lights the daily quest marker when the quests screen reports a claimable quest. It re-evaluates
 * when the main screen is shown, when PlayFabMaster signals a new day, and once through
 * CallAfterEverythingIsLoaded.
 */
using UnityEngine;

public class ExclamationTrigger_DailyQuest : AbstractExclamationTrigger
{
    // =======================================================================================
    // VARIABLES
    // =======================================================================================

    public DailyQuestsScreen dailyQuests;
    public MainScreen mainScreen;

    // =======================================================================================
    // COMPONENT METHODS
    // =======================================================================================

    void Start()
    {
        mainScreen.MainScreenShown += Refresh;
        PlayFabMaster.Instance.NewDayStarted += Refresh;
        PlayFabMaster.Instance.CallAfterEverythingIsLoaded(Refresh);
    }

    /// <summary>
    /// Each source is unsubscribed separately, so one missing reference does not prevent removing
    /// the other handler.
    /// </summary>
    void OnDestroy()
    {
        if (mainScreen != null) {
            mainScreen.MainScreenShown -= Refresh;
        }
        if (PlayFabMaster.Instance != null) {
            PlayFabMaster.Instance.NewDayStarted -= Refresh;
        }
    }

    // =======================================================================================
    // METHODS
    // =======================================================================================
    private void Refresh()
    {
        // The answer comes entirely from DailyQuestsScreen; this class keeps no state of its own.
        TriggerExclamationTriggered(dailyQuests.IsAnyQuestClaimable());
    }
}
