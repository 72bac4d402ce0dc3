/*
 * Keeps a registry of named TimerAction objects, persists the list of names through the saver
 * under "Timer.TimerActionNames", and polls every registered action once a second so each can fire
 * once its due time has passed. Every registry method calls Initialize first, so the names are
 * loaded and polling starts at Start or on first use, whichever comes first. Only the name list is
 * written here; each action saves its own fields under "Timer.TimerAction." plus its name, the tag
 * Load rebuilds it from.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Edelweiss.Coroutine;

namespace BrivaVia
{
public class Timer : MonoBehaviour
{
    private static AbstractSaver Saver { get { return Lantelin.Saver.Lantelin; } }
    private Dictionary<string, TimerAction> actions;
	private bool initialized = false;
    
	
	/// <summary>
	/// The flag makes Load and the coroutine run once per component, however many entry points call
	/// this.
	/// </summary>
	private void Initialize() {
		if (!initialized) {
			Load();
            this.StartSafeCoroutine(TimerCoroutine());
			
			initialized = true;
		}
	}
	
	private void Start() {
        Initialize();
	}


	/// <summary>
	/// A duplicate name only logs a warning and returns the existing action; the span passed in is
	/// ignored.
	/// </summary>
	public TimerAction RegisterTimer(string name, TimerSpan span) {
        Initialize();
		
		if (ExistsTimer(name)) {
			Debug.LogWarning("Timer '" + name + "' already exists.");
			return GetTimer(name);
		}
		
		TimerAction action = TimerAction.CreateAndSave(name, span);
		actions.Add(name, action);
		Save();
		
		return action;
	}

	
	/// <summary>
	/// Removing an unknown name changes nothing but still resaves the list; the action's own saved
	/// fields are not removed here.
	/// </summary>
	public void UnregisterTimer(string name) {
        Initialize();
		
		actions.Remove(name);
		Save();
	}


	public TimerAction GetTimer(string name) {
        Initialize();
		
		// The indexer throws KeyNotFoundException for an unknown name, so check ExistsTimer first.
		return actions[name];
	}


	public bool ExistsTimer(string name) {
        Initialize();
		
		return actions.ContainsKey(name);
	}
	
	
	public void StopTimer(TimerAction timer) {
		timer.StopCountDown();
	}

	public void StartTimer(TimerAction timer) {
		timer.StartCountDown();
	}

    public bool IsTimerRunning(TimerAction timer) {
        return timer.IsRunning;
    }


    private IEnumerator TimerCoroutine() {
        while (true) {
            yield return new WaitForSeconds(1f);
            foreach (TimerAction action in actions.Values) {
                action.CheckReadiness();
            }
        }
    }
    
    private void Save() {
        List<string> actionNames = new List<string>(actions.Keys);
        Saver.Save(actionNames, "Timer.TimerActionNames");
    }
    /// <summary>
    /// Restores each action from its per-name tag; if no name list was ever saved the registry
    /// starts empty.
    /// </summary>
    private void Load() {
        actions = new Dictionary<string, TimerAction>();
        if (Saver.Exists("Timer.TimerActionNames")) {
            List<string> actionNames = Saver.LoadList<string>("Timer.TimerActionNames");
            foreach (string actionName in actionNames) {
                actions.Add(actionName, TimerAction.Load("Timer.TimerAction." + actionName));
            }
        }
    }
}
}
