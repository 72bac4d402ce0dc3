using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System;

public class RaidsShieldCountdown : MonoBehaviour
{
	DateTime expirationDate;
	/// <summary>
	/// Starts true so the first StartCountdown launches the coroutine; later calls only replace the
	/// date.
	/// </summary>
	bool done = true;
	public Text label;


    protected void OnDisable()
    {
        // Unity stops coroutines on disable, so done is reset to let the next StartCountdown
        // launch a new one.
        StopCountdown();
    }

	public void StartCountdown(DateTime expDate)
	{
        expirationDate = expDate;

		if(done)
		{
        	done = false;
			StartCoroutine(CountdownCoroutine());
		}
	}

	public void StopCountdown()
	{
		// This only sets the flag; the coroutine ends at its next loop check.
		done = true;
	}

	IEnumerator CountdownCoroutine ()
	{
		while(!done)
		{
			Refresh();
			
			yield return new WaitForSeconds(1f);
		}
	}

	void Refresh()
	{
		int seconds = GetSecondsToExpire();
		label.text = BrivaVia.Lantelin.Utils.GetFormattedTime(seconds);

		// At zero the shield display is refreshed so it switches to the no-shield state.
		if(seconds <= 0)
		{
			StopCountdown();
			MultiPlayerManager.Instance.Gui.raidsScreen.raidsShield.Refresh();
		}
    }

	// Refactored in order to avoid cached value of 'now'
	// May happen that the current time has passed over the expirationDate in one second after 'now' was cached
	// if not to refactor - null text in label.text or shield countdown could suddenly flicker 
	int GetSecondsToExpire()
	{
		var now = BrivaVia.Lantelin.ServerTime.GetSoftServerTime();

		if (DateTime.Compare(now, expirationDate) > 0)
			return 0;

		// Adding 1 rounds up, e.g. 2.4 s left shows 3, so 0 appears only once expired.
		return (int)expirationDate.Subtract(now).TotalSeconds + 1;
	}
}
