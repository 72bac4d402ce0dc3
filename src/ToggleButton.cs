/*
 * A two-state toggle that shows ON_GO or OFF_GO to match IsON and raises ButtonToggled on each
 * assignment of IsON, whether the assignment comes from Toggle or from other code. Toggle flips
 * the state only while interactable is true; assigning IsON directly ignores interactable.
 */
using UnityEngine;
using System;

public class ToggleButton : MonoBehaviour
{
	// =======================================================================================
	// EVENTS
	// =======================================================================================
	public event Action<bool> ButtonToggled;
	
	// =======================================================================================
	// VARIABLES
	// =======================================================================================
	public GameObject ON_GO;
	public GameObject OFF_GO;
	
	/// <summary>
	/// Starts off, but ON_GO and OFF_GO are not synced to this value until IsON is first assigned.
	/// </summary>
	private bool isON = false;
	public bool interactable = true;

	// =======================================================================================
	// PROPERTIES
	// =======================================================================================
	public bool IsON {
		get {
			return isON;
		}
		set {
			isON = value;
			Refresh();
			// Raised even when the assigned value equals the current one.
			if (ButtonToggled != null) {
				ButtonToggled(isON);
			}
		}
	}

	// =======================================================================================
	// PUBLIC METHODS
	// =======================================================================================
	public void Toggle()
	{
		if (interactable) {
			IsON = !IsON;
		}
	}
	private void Refresh()
	{
		this.ON_GO.SetActive(IsON);
		this.OFF_GO.SetActive(!IsON);
	}
}
