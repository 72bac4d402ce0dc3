/*
 * Switches the raid button between a searching state, where it moves along a curve and cannot be
 * pressed, and an attack state. StartSearch and StopSearch swap two sets of objects and toggle the
 * mover. StopSearch does not re-enable the button, so the caller must set Interactable afterwards.
 */
using UnityEngine;

public class SearchingAttackButton : MonoBehaviour 
{
	// FIELDS: ---------------------------------
	public MoveOnBCurve mover;
	
	public MenuButton button;
	public GameObject[] searchingGOs;
	public GameObject[] attackGOs;

	public ParticleSystem foundEffect;
	// -----------------------------------------


	public bool Interactable
	{
		// Inverts MenuButton.Disabled, so true means the button can be pressed.
		get { return !button.Disabled; }
		set { button.Disabled = !value; }
	}


	// PRIVATE METHODS: ---------------------------------------
	private void ShowHideGOs(bool showAttack)
	{
		foreach(GameObject item in searchingGOs)
		{
			item.SetActive(!showAttack);
		}

		foreach(GameObject item in attackGOs)
		{
			item.SetActive(showAttack);
		}
	}
	//---------------------------------------------------------


	// PUBLIC METHODS: ------------------------------------------
	public void StartSearch()
	{
		Interactable = false;
		ShowHideGOs(false);
		mover.enabled = true;
	}

	public void StopSearch()
	{
		ShowHideGOs(true);
		mover.enabled = false;
	}

	public void ShowFoundEffect()
	{
		AudioMaster.Instance.PlayRaidFound();
		foundEffect.Play();
	}
	//-----------------------------------------------------------
}
