using UnityEngine;

/// <summary>
/// The battle's queries over the slots (battleObserver) and its moves (battleManipulator).
/// </summary>
public class BattleDirector : MonoBehaviour
{
    public BattleObserver battleObserver = new BattleObserver();
    public BattleManipulator battleManipulator = new BattleManipulator();
}
