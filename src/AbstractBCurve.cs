using UnityEngine;

/// <summary>
/// A path in the scene that MoveOnBCurve follows: GetPoint(0) is its start and GetPoint(1) its end.
/// </summary>
public abstract class AbstractBCurve : MonoBehaviour
{
    public abstract Vector3 GetPoint(float t);

    /// <summary>
    /// Lays the path from one world position to another.
    /// </summary>
    public abstract void Span(Vector3 from, Vector3 to);
}
