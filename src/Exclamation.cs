/*
 * Shows or hides a marker model to match an AbstractExclamationTrigger on the same GameObject.
 * Start subscribes to the trigger's event and then applies its current state, so a value set
 * before this component started is still reflected.
 */
using UnityEngine;

public class Exclamation : MonoBehaviour
{
	// =======================================================================================
	// VARIABLES
	// =======================================================================================
	
	public GameObject model;
	
	// =======================================================================================
	// PROPERTIES
	// =======================================================================================
	
	private AbstractExclamationTrigger trigger;
	/// <summary>
	/// Requires a trigger on the same GameObject. The lookup repeats until it finds one, and that
	/// result is then cached.
	/// </summary>
	private AbstractExclamationTrigger Trigger
	{
		get {
			if (trigger == null) {
				trigger = GetComponent(typeof( AbstractExclamationTrigger )) as AbstractExclamationTrigger;
			}
			
			return trigger;
		}
	}

	// =======================================================================================
	// COMPONENT METHODS
	// =======================================================================================
	
	void Start()
	{
		Trigger.ExclamationTriggered += ExclamationTriggered;
		// Applying the current value after subscribing covers a state that was set earlier; later
		// changes arrive through the event.
		ExclamationTriggered(Trigger.IsExclamationTriggered);
	}

	// =======================================================================================
	// METHODS
	// =======================================================================================
	private void ExclamationTriggered(bool triggered)
	{
		if (triggered) {
			ShowExclamation();
		} else {
			HideExclamation();
		}
	}
	
	private void ShowExclamation()
	{
		model.SetActive(true);
	}
	
	private void HideExclamation()
	{
		model.SetActive(false);
	}
}
