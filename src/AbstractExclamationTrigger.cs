/*
 * Holds the on/off state of an exclamation marker for subclasses that compute it.
 * TriggerExclamationTriggered stores the value before raising ExclamationTriggered, so a listener
 * that reads IsExclamationTriggered during the event sees the new value. The event fires on every
 * call, even when the value is unchanged.
 */
using System;
using UnityEngine;

public abstract class AbstractExclamationTrigger : MonoBehaviour
{
    // =======================================================================================
    // EVENTS
    // =======================================================================================

    public event Action<bool> ExclamationTriggered;

    // =======================================================================================
    // PROPERTIES
    // =======================================================================================
    public bool IsExclamationTriggered { get; private set; }

    // =======================================================================================
    // METHODS
    // =======================================================================================
    protected void TriggerExclamationTriggered(bool triggered)
    {
        IsExclamationTriggered = triggered;

        // With no subscribers the event is skipped, but the stored state is still kept for later
        // readers such as Exclamation.Start.
        if (ExclamationTriggered != null) {
            ExclamationTriggered(triggered);
        }
    }
}
