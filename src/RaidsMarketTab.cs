/*
 * Switches a tab's label between its two inspector colours when the tab is brought forward or sent
 * backward.
 */
using UnityEngine;
using UnityEngine.UI;

public class RaidsMarketTab : MonoBehaviour
{
	public Text text;
	public Color forwardColor;
	public Color backwardColor;

	public void BringForward()
	{
		text.color = forwardColor;
	}

	public void SendBackward()
	{
		text.color = backwardColor;
	}
}
