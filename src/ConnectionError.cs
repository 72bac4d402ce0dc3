/*
 * Displays an error panel for displayInformationTime seconds, then hides it and runs the callback
 * that was passed to Show.
 */
using UnityEngine;
using System.Collections;
using System;

public class ConnectionError : MonoBehaviour
{
	public GameObject panel;
	public float displayInformationTime = 3;

	/// <summary>
	/// Holds only the latest callback. Calling Show again before the delay ends replaces it, and
	/// each running coroutine then invokes that latest callback when it finishes.
	/// </summary>
	private Action OnDoneAction;

	// =======================================================================================
	// PUBLIC
	// =======================================================================================

	public void Show(Action onDoneAction)
	{
		OnDoneAction = onDoneAction;
		panel.SetActive(true);

		StartCoroutine(ResolveErrorCoroutine());
	}

	// =======================================================================================
	// PRIVATE
	// =======================================================================================

	private void Hide()
	{
		panel.SetActive(false);
	}

	// =======================================================================================
	// COROUTINE
	// =======================================================================================

	private IEnumerator ResolveErrorCoroutine()
	{
		yield return new WaitForSeconds(displayInformationTime);

		// The panel is hidden before the callback runs, so the callback can show it again.
		Hide();

		if (OnDoneAction != null) {
			OnDoneAction();
		}
	}
}
