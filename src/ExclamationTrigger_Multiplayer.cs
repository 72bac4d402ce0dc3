/*
 * Combines two other triggers into one marker that is on when either the arena trigger or the
 * raids trigger is on. Start copies their current states and subscribes to them. Each of their
 * events then updates the cached copy and re-evaluates the OR.
 */
using UnityEngine;

public class ExclamationTrigger_Multiplayer : AbstractExclamationTrigger
{
    // =======================================================================================
    // VARIABLES
    // =======================================================================================

    public AbstractExclamationTrigger arenaTrigger;
    public AbstractExclamationTrigger raidsTrigger;

    /// <summary>
    /// Cached copies of the two child states, kept current by the event handlers so that Refresh
    /// never queries the children.
    /// </summary>
    private bool arenaTrg;
    private bool raidsTrg;

    // =======================================================================================
    // COMPONENT METHODS
    // =======================================================================================

    void Start()
    {
        arenaTrigger.ExclamationTriggered += ArenaTriggered;
        raidsTrigger.ExclamationTriggered += RaidsTriggered;
        arenaTrg = arenaTrigger.IsExclamationTriggered;
        raidsTrg = raidsTrigger.IsExclamationTriggered;
        // Without this call, the combined state would not be raised until one of the children
        // changes.
        PlayFabMaster.Instance.CallAfterEverythingIsLoaded(Refresh);
    }

    void OnDestroy()
    {
        arenaTrigger.ExclamationTriggered -= ArenaTriggered;
        raidsTrigger.ExclamationTriggered -= RaidsTriggered;
    }

    // =======================================================================================
    // METHODS
    // =======================================================================================

    private void ArenaTriggered(bool triggered)
    {
        arenaTrg = triggered;
        Refresh();
    }

    private void RaidsTriggered(bool triggered)
    {
        raidsTrg = triggered;
        Refresh();
    }

    private void Refresh()
    {
        TriggerExclamationTriggered(arenaTrg || raidsTrg);
    }

}
