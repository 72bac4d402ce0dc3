using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lays its target objects out in a row centred on itself, spacing apart.
/// </summary>
public class CenterHorizontalLayout : MonoBehaviour
{
    public float spacing = 250f;
    public List<Transform> targetObjects = new List<Transform>();

    /// <summary>
    /// With setParent the target moves under this layout first.
    /// </summary>
    public void AddTargetObject(Transform target, bool setParent = true)
    {
        if (setParent)
        {
            target.SetParent(transform, false);
        }
        targetObjects.Add(target);
    }

    public void ClearTargets()
    {
        targetObjects.Clear();
    }

    public void UpdateLayout()
    {
        float first = -spacing * (targetObjects.Count - 1) / 2f;
        for (int i = 0; i < targetObjects.Count; i++)
        {
            targetObjects[i].localPosition = new Vector3(first + spacing * i, 0f, 0f);
        }
    }
}
