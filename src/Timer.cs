using System;

/// <summary>
/// A countdown that its owner drives from Update: while Active it counts Time down and raises
/// TimeIsUpEvent when it runs out, then stops (AutoOff) or starts over. Not the Lantelin timer
/// (BrivaVia.Timer), which keeps named timer actions.
/// </summary>
public class Timer
{
    private bool active;
    private float left;

    public float Time { get; set; }
    public bool AutoOff { get; set; }

    /// <summary>
    /// Switching on starts a full countdown.
    /// </summary>
    public bool Active
    {
        get { return active; }
        set
        {
            active = value;
            left = Time;
        }
    }

    public event Action TimeIsUpEvent;

    public void Update(float deltaTime)
    {
        if (!active)
        {
            return;
        }
        left -= deltaTime;
        if (left <= 0f)
        {
            left = Time;
            if (AutoOff)
            {
                active = false;
            }
            if (TimeIsUpEvent != null)
            {
                TimeIsUpEvent();
            }
        }
    }
}
