using UnityEngine;

/// <summary>
/// Keeps one flag's overall value, as Stat_Int does for ints.
/// </summary>
public class Stat_Bool : MonoBehaviour {

    CodeStage.AntiCheat.ObscuredTypes.ObscuredBool value_overall = false;

    public bool Overall {
        get {
            return value_overall;
        }
    }
}
