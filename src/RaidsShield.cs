/*
 * Draws the raids shield widget. Refresh picks the locked or unlocked layout from the unlock flag.
 * The unlocked layout compares the stored expiry with the soft server time, then sets the
 * has-shield and no-shield object groups, the tint, the shine effect and the countdown. The
 * countdown calls Refresh again when it reaches zero, which switches the widget to the no-shield
 * state.
 */
using UnityEngine;
using UnityEngine.UI;

public class RaidsShield : MonoBehaviour
{
	public GameObject[] hasShieldGOs;
	public GameObject[] noShieldGOs;
	public Text buyButtonText;
	public Image shieldImage;
	public _2dxFX_Shiny_Reflect reflectEffect;
	public RaidsShieldCountdown countdown;
	public ParticleSystem buyParticles;
	public GameObject lockedGO;
	public GameObject unlockedGO;

	public Color noShieldTint = Color.gray;
	public Color hasShieldTint = Color.white;

	public void Refresh()
	{
		if(PlayFabMaster.Instance.RaidsShieldUnlocked)
		{
			RefreshUnlocked();
		}
		else
		{
			RefreshLocked();
		}
    }

	void RefreshUnlocked()
	{
    	lockedGO.SetActive(false);
		unlockedGO.SetActive(true);

    	var curTime = BrivaVia.Lantelin.ServerTime.GetSoftServerTime();
    	// The expiry is stored as a long and turned back into a DateTime with FromBinary.
    	var expirationDate = System.DateTime.FromBinary(PlayFabMaster.Instance.RaidsShieldExpiration);
    	
    	// The shield counts as active only while expiry is strictly later than now, so an expiry
    	// equal to now counts as expired.
    	bool active = System.DateTime.Compare(expirationDate, curTime) > 0;

		foreach(var go in hasShieldGOs)
		{
			go.SetActive(active);
		}

		foreach(var go in noShieldGOs)
		{
			go.SetActive(!active);
		}

		if(active)
		{
			shieldImage.color = hasShieldTint;
			reflectEffect.enabled = true;
			// StartCountdown only updates the target date if a countdown is already running, so
			// repeated refreshes do not start extra coroutines.
			countdown.StartCountdown(expirationDate);
		}
		else
		{
			shieldImage.color = noShieldTint;
			reflectEffect.enabled = false;
			countdown.StopCountdown();
			buyButtonText.text = I2.Loc.ScriptLocalization.MP_Raids.NoShield;
		}
	}

	/// <summary>
	/// The locked layout hides both object groups and shows the shield greyed out with no shine.
	/// </summary>
	void RefreshLocked()
	{
		lockedGO.SetActive(true);
		unlockedGO.SetActive(false);

		foreach(var go in hasShieldGOs)
		{
			go.SetActive(false);
		}

		foreach(var go in noShieldGOs)
		{
			go.SetActive(false);
		}

		shieldImage.color = noShieldTint;
		reflectEffect.enabled = false;
	}

	public void ShowBuyParticles()
	{
		buyParticles.Play();
	}
}
