/*
 * Base for chest rewards; each subclass grants its reward in ApplyReward.
 */
using UnityEngine;

public abstract class AbstractStarChestReward : MonoBehaviour
{
    public abstract void ApplyReward(bool root = true);
}
