using UnityEngine;

/// <summary>
/// A cubic Bezier curve through the positions of four scene objects.
/// </summary>
public class BCurve3 : AbstractBCurve
{
    public GameObject p0;
    public GameObject p1;
    public GameObject p2;
    public GameObject p3;

    /// <summary>
    /// How far the middle control points rise above the straight line when the curve is spanned.
    /// </summary>
    public float arcHeight = 1f;

    public override Vector3 GetPoint(float t)
    {
        float u = 1f - t;
        float a = u * u * u, b = 3f * u * u * t, c = 3f * u * t * t, d = t * t * t;
        Vector3 q0 = p0.transform.position, q1 = p1.transform.position, q2 = p2.transform.position, q3 = p3.transform.position;
        return new Vector3(
            a * q0.x + b * q1.x + c * q2.x + d * q3.x,
            a * q0.y + b * q1.y + c * q2.y + d * q3.y,
            a * q0.z + b * q1.z + c * q2.z + d * q3.z);
    }

    public override void Span(Vector3 from, Vector3 to)
    {
        p0.transform.position = from;
        p1.transform.position = new Vector3(from.x + (to.x - from.x) / 3f, from.y + (to.y - from.y) / 3f + arcHeight, from.z);
        p2.transform.position = new Vector3(from.x + 2f * (to.x - from.x) / 3f, from.y + 2f * (to.y - from.y) / 3f + arcHeight, to.z);
        p3.transform.position = to;
    }
}
