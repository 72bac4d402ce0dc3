/*
 * Shows an ability popup: Show sets the amount text, fires the Show animation trigger, activates
 * the panel and, if a particle pool ID is set, spawns particles from that pool half a second
 * later; OnFastDestroy hides it when the icon goes back to its pool.
 */
using UnityEngine;
using UnityEngine.UI;

public class AbilityIcon : MonoBehaviour, IFastPoolItem
{
	public GameObject						panel;
	public Text								amountText;
	public Animator							anim;
	public int								particlesPoolID = -1;

	//---------------------------------------
	// PUBLIC
	//---------------------------------------
	public void Show(string text)
	{
		amountText.text						= text;

		anim.SetTrigger						("Show");
		panel.SetActive						(true);

		if (particlesPoolID >= 0)
		{
			// Invoke finds the method by its name string, so renaming SpawnParticles breaks this
			// call.
			Invoke							("SpawnParticles", 0.5f);
		}
	}

	//---------------------------------------
	// PRIVATE
	//---------------------------------------
	void SpawnParticles()
	{
		FastPool								pool;
		pool									= FastPoolManager.GetPool(particlesPoolID);	
		pool.FastInstantiate					(transform.position, Quaternion.identity, null);
	}

	void Hide()
	{
		anim.SetTrigger							("Hide");
		panel.SetActive							(false);
	}

	#region IFastPoolItem
	public void OnFastInstantiate()
	{
		// Called when player takes item from pool list
	}
	
	public void OnFastDestroy()
	{
		Hide();
	}
	#endregion
}
