/*
 * Base for wheel rewards; each subclass grants its prize in ApplyReward.
 */
using UnityEngine;

public abstract class AbstractSpinReward : MonoBehaviour
{

    public abstract void ApplyReward();
}
