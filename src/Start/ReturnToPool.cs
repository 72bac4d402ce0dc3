using UnityEngine;

/// <summary>
/// What a pooled effect's animation does at its end in the scene: gives the object back to its
/// pool, seconds after it was taken.
/// </summary>
public class ReturnToPool : MonoBehaviour
{
    public int poolId;
    public float seconds = 1f;

    void OnEnable()
    {
        Invoke("Return", seconds);
    }

    void Return()
    {
        FastPoolManager.GetPool(poolId).FastDestroy(gameObject);
    }
}
