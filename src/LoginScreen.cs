/*
 * Shows or hides the login panel by toggling its GameObject's active state.
 */
using UnityEngine;

public class LoginScreen : MonoBehaviour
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
