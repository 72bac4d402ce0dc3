using System;
using UnityEngine;

/// <summary>
/// Moves its object along a curve while enabled, from the curve's start to its end (or back) in
/// duration seconds, then disables itself and calls back.
/// </summary>
public class MoveOnBCurve : MonoBehaviour
{
    public AbstractBCurve curve;
    public float duration = 1f;
    private bool backwards;

    private float progress;
    private Action arrived;

    void OnEnable()
    {
        progress = 0f;
    }

    /// <summary>
    /// Starts a move along the curve, replacing any move in progress.
    /// </summary>
    public void Move(AbstractBCurve curve, float duration, bool backwards, Action arrived)
    {
        this.curve = curve;
        this.duration = duration;
        this.backwards = backwards;
        this.arrived = arrived;
        enabled = true;
        progress = 0f;
    }

    void Update()
    {
        if (curve == null)
        {
            return;
        }
        progress = duration > 0f ? Math.Min(1f, progress + Time.deltaTime / duration) : 1f;
        transform.position = curve.GetPoint(backwards ? 1f - progress : progress);
        if (progress >= 1f)
        {
            enabled = false;
            Action done = arrived;
            arrived = null;
            if (done != null)
            {
                done();
            }
        }
    }
}
