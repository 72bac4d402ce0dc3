using UnityEngine;

/// <summary>
/// Keeps one float counter's overall value, as Stat_Int does for ints.
/// </summary>
public class Stat_Float : MonoBehaviour {

    CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat value_overall = 0f;

    public float Overall {
        get {
            return value_overall;
        }
    }
}
