using UnityEngine;

public enum EaserEase { OutSine, OutBack, Casino }

/// <summary>
/// Easing curves from a start to an end value over t in [0, 1]. Casino overshoots further than
/// OutBack before it settles, as the casino wheel does.
/// </summary>
public static class Easer
{
    public static float Ease(EaserEase ease, float from, float to, float t)
    {
        return from + (to - from) * Curve(ease, Mathf.Clamp01(t));
    }

    public static Vector3 EaseVector3(EaserEase ease, Vector3 from, Vector3 to, float t)
    {
        float c = Curve(ease, Mathf.Clamp01(t));
        return new Vector3(from.x + (to.x - from.x) * c, from.y + (to.y - from.y) * c, from.z + (to.z - from.z) * c);
    }

    private static float Curve(EaserEase ease, float t)
    {
        switch (ease)
        {
            case EaserEase.OutBack:
                return OutBack(t, 1.70158f);
            case EaserEase.Casino:
                return OutBack(t, 3.5f);
            default:
                return (float)System.Math.Sin(t * System.Math.PI / 2);
        }
    }

    private static float OutBack(float t, float s)
    {
        t -= 1f;
        return t * t * ((s + 1f) * t + s) + 1f;
    }
}
