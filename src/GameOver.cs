/*
 * Runs a revive offer panel. Show sets the gem price, shows the ad button only when asked for and
 * when an ad is ready, and starts a ten-second countdown. Paying gems or finishing an ad hides the
 * panel, updates BattleManager's revive counters and fires OnReviveEvent. A failed payment or an
 * unfinished ad re-enables the buttons and resumes the countdown. Tapping skip, or letting the
 * countdown reach zero, hides the panel and fires OnSkipEvent.
 */
using System;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using BrivaVia;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class GameOver : MonoBehaviour
{
	public GameObject panel;

	public GameObject adButtonGO;

	public Text gemsPriceText;

	public Text countdownText;

	public Animator countdownAnimator;

	public Button skipButton;

	public Button adButton;

	public Button gemsButton;

	public Action OnReviveEvent;

	public Action OnSkipEvent;

	private int countdownSeconds;

	private bool countdownDone = true;

	private ObscuredInt ReviveGemPrice { get; set; }

	public void Show(int gemsRevivePrice, bool showAdButton)
	{
		ReviveGemPrice = gemsRevivePrice;
		gemsPriceText.text = string.Empty + ReviveGemPrice;
		adButtonGO.SetActive(showAdButton && UnityAdsManager.Instance.IsAdReady());
		StartCountdown();
		panel.SetActive(true);
	}

	private void Hide()
	{
		StopCountdown();
		EnableButtons(true);
		panel.SetActive(false);
	}

	public void TappedSkip()
	{
		Hide();
		if (OnSkipEvent != null)
		{
			OnSkipEvent();
		}
	}

	public void TappedWatchAd()
	{
		if (UnityAdsManager.Instance.IsAdReady())
		{
			// Buttons are locked and the countdown paused so the player cannot tap again and the
			// timer cannot run out while the ad plays.
			EnableButtons(false);
			PauseCoutdown();
			UnityAdsManager.Instance.ShowAd(AdWatched);
		}
	}

	public void TappedGems()
	{
		if (Lantelin.Currency.Gems.Amount >= ReviveGemPrice)
		{
			EnableButtons(false);
			PauseCoutdown();
			// GemsPaid receives whether the subtraction went through.
			Lantelin.Currency.Gems.SubtractCurrency(ReviveGemPrice, GemsPaid);
		}
	}

	private void AdWatched(ShowResult result)
	{
		// Only a finished ad revives; any other result brings back the offer with the seconds that
		// remained.
		if (result == ShowResult.Finished)
		{
			Hide();
			BattleManager.Instance.AdReviveCount++;
			BattleManager.Instance.ExtraAdsViewed++;
			if (OnReviveEvent != null)
			{
				OnReviveEvent();
			}
		}
		else
		{
			EnableButtons(true);
			ResumeCountdown();
		}
	}

	private void GemsPaid(bool paid)
	{
		if (paid)
		{
			Hide();
			BattleManager.Instance.GemsReviveCount++;
			BattleManager.Instance.ExtraGemsSpent += ReviveGemPrice;
			if (OnReviveEvent != null)
			{
				OnReviveEvent();
			}
		}
		else
		{
			EnableButtons(true);
			ResumeCountdown();
		}
	}

	private void EnableButtons(bool enabled)
	{
		skipButton.interactable = enabled;
		adButton.interactable = enabled;
		gemsButton.interactable = enabled;
	}

	private void StartCountdown()
	{
		countdownDone = false;
		countdownSeconds = 10;
		countdownText.text = string.Empty + countdownSeconds;
		StartCoroutine(CountdownCoroutine());
	}

	private void StopCountdown()
	{
		countdownDone = true;
		StopAllCoroutines();
	}

	/// <summary>
	/// Stops the running coroutine at once, so it cannot tick or skip after its current wait;
	/// ResumeCountdown starts a new one from the seconds left.
	/// </summary>
	private void PauseCoutdown()
	{
		countdownDone = true;
		StopAllCoroutines();
	}

	private void ResumeCountdown()
	{
		countdownDone = false;
		countdownText.text = string.Empty + countdownSeconds;
		StartCoroutine(CountdownCoroutine());
	}

	private IEnumerator CountdownCoroutine()
	{
		// Starting from 10, the text reads 9 after the first second and 0 after the tenth, when
		// the loop ends.
		while (!countdownDone && countdownSeconds > 0)
		{
			yield return new WaitForSeconds(1f);
			countdownSeconds--;
			countdownText.text = string.Empty + countdownSeconds;
			countdownAnimator.SetTrigger("Beat");
			AudioMaster.Instance.PlayBattleHeartBeat();
		}
		// Skips automatically once the seconds have run out.
		if (countdownSeconds <= 0)
		{
			TappedSkip();
		}
	}
}
