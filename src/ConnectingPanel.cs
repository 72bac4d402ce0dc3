/*
 * Shows and hides a connecting panel, immediately or after a delay, with a progress bar that stays
 * hidden until SetProgress supplies a value.
 */
using UnityEngine;
using System.Collections;

public class ConnectingPanel : MonoBehaviour
{
	public GameObject panel;
	public GameObject progressGO;
	public EnergyBar progress;

	public void Show()
	{
		if (progressGO != null) {
			progressGO.SetActive(false);
		}

		panel.SetActive(true);
	}

	public void Hide()
	{
		panel.SetActive(false);
	}

	public void Hide(float delay)
	{
		StartCoroutine(HideCoroutine(delay));
	}

	private IEnumerator HideCoroutine(float delay)
	{
		yield return new WaitForSeconds(delay);
		Hide();
	}

	public void SetProgress(float percentage)
	{
		if (progressGO != null) {
			// A fraction is scaled to a whole percent, e.g. 0.456 gives 45.6, which rounds to 46.
			progress.valueCurrent = Mathf.RoundToInt(percentage*100);
			progressGO.SetActive(true);
		}
	}
}
