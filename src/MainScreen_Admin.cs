/*
 * Shows or hides the admin main panel by toggling its GameObject's active state.
 */
using UnityEngine;
using PlayFab;

public class MainScreen_Admin : MonoBehaviour
{
	public GameObject					panel;

	//---------------------------------------
	// PUBLIC
	//---------------------------------------
	public void Show()
	{
		panel.SetActive(true);
	}
	
	public void Hide()
	{
		panel.SetActive(false);
	}
}
