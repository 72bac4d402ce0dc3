/*
 * Concrete non-generic ItemWeight over spin rewards, so Unity can serialize it.
 */
using UnityEngine;

[System.Serializable]
public class SpinRewardWeight : BrivaVia.ItemWeight<AbstractSpinReward>
{
}
