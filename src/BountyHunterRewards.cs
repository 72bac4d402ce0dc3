/*
 * Groups eight reward slots, one per reward kind, behind one component. HideAllRewards resets
 * every slot to its zero, grayscale state, and the ShowReward methods then light up single slots
 * with their amounts. Each ShowReward call touches only its own slot, so values from an earlier
 * reward stay visible unless the caller resets first.
 */
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using DarkTonic.MasterAudio;
using BrivaVia;

public class BountyHunterRewards : MonoBehaviour
{
	public BountyHunterReward goldReward;
	public BountyHunterReward dustReward;
	public BountyHunterReward gemsReward;
	public BountyHunterReward xpReward;
	public BountyHunterReward tokenReward;
	public BountyHunterReward cardRareReward;
	public BountyHunterReward cardEpicReward;
	public BountyHunterReward cardLegendaryReward;
	
	public void HideAllRewards()
	{
		goldReward.Hide();
		dustReward.Hide();
		gemsReward.Hide();
		xpReward.Hide();
		tokenReward.Hide();
		cardRareReward.Hide();
		cardEpicReward.Hide();
		cardLegendaryReward.Hide();
	}
	
	/// <summary>
	/// Each ShowReward method passes the amount straight to its slot's Show with no check, so an
	/// amount of zero still shows a colourful 0.
	/// </summary>
	public void ShowRewardGold(int amount)
	{
		goldReward.Show(amount);
	}
	
	public void ShowRewardDust(int amount)
	{
		dustReward.Show(amount);
	}
	
	public void ShowRewardGems(int amount)
	{
		gemsReward.Show(amount);
	}
	
	public void ShowRewardXP(int amount)
	{
		xpReward.Show(amount);
	}
	
	public void ShowRewardToken(int amount)
	{
		tokenReward.Show(amount);
	}
	
	public void ShowRewardCardRare(int amount)
	{
		cardRareReward.Show(amount);
	}
	
	public void ShowRewardCardEpic(int amount)
	{
		cardEpicReward.Show(amount);
	}
	
	public void ShowRewardCardLegendary(int amount)
	{
		cardLegendaryReward.Show(amount);
	}
}
