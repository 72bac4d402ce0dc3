/*
 * Pooled floating damage label. Show prints the amount with a leading minus sign and plays its
 * show animation, and returning the label to the pool hides it.
 */
using UnityEngine;
using UnityEngine.UI;

public class HitMark : MonoBehaviour, IFastPoolItem
{
	public GameObject panel;

	public Text amountText;

	public Animator anim;

	public void Show(int amount)
	{
		amountText.text = "-" + amount;
		anim.SetTrigger("Show");
		panel.SetActive(true);
	}

	private void Hide()
	{
		anim.SetTrigger("Hide");
		panel.SetActive(false);
	}

	public void OnFastInstantiate()
	{
	}

	public void OnFastDestroy()
	{
		Hide();
	}
}
