/*
 * Opens the raids market. Every item slot refreshes its prices and sold-out state before the panel
 * is activated and its opening tween plays.
 */
using UnityEngine;

public class RaidsMarket : MonoBehaviour 
{
	// FIELDS: ------------------------------------------
	public GameObject panel;
	public EasyTween showTween;
	public RaidsMarketItem[] items;
	// --------------------------------------------------

	// PUBLIC METHODS: ------------------------------
	public void Show()
	{
		foreach(RaidsMarketItem item in items)
		{
			item.Refresh();
		}
		
		panel.SetActive(true);
		showTween.OpenCloseObjectAnimation();
	}
	
	public void Hide()
	{
		panel.SetActive(false);
	}
	//-----------------------------------------------
}
