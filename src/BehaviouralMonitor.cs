using System;

/// <summary>
/// Judges the player's behaviour for PlayFabLogin and answers through its events. AlwaysFine
/// gives a monitor that finds every player fine.
/// </summary>
public class BehaviouralMonitor
{
    public event Action PlayerFineEvent;
    public event Action PlayerSuspiciousEvent;
    public event Action PlayerCheaterEvent;
    public event Action<string> CheckFailedEvent;

    public static BehaviouralMonitor AlwaysFine()
    {
        return new BehaviouralMonitor();
    }

    public void CheckPlayerBehaviour()
    {
        if (PlayerFineEvent != null)
            PlayerFineEvent();
    }
}
