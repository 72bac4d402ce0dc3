using UnityEngine;

/// <summary>
/// What the splash's done target does in the scene: once SplashDisplayer has shown every image
/// (its doneTargetMethod), the splash goes.
/// </summary>
public class SplashEnd : MonoBehaviour
{
    void SplashDone()
    {
        gameObject.SetActive(false);
    }
}
