/*
 * Defines the base type for sign-in rewards and the daily sign-in screen that uses it. Start hooks
 * each slot's tap to RewardTapped once; each Show numbers the slots from day 1 and reads each
 * slot's claimed and claimable state by index from the daily reward path. A tap claims only the
 * slot whose day equals the path's current index plus one.
 */
using UnityEngine;

using static BrivaVia.Lantelin;

using Google2u;


public abstract class AbstractSignInReward : MonoBehaviour
{
    public abstract void GrandReward();
}



public class SignInScreen : MonoBehaviour
{
    public GameObject panel;
    public SignInReward[] rewards;
    public UnityEngine.UI.Text dayText;

    private void Start()
    {
        for( int i = 0; i < rewards.Length; i++ )
        {
            rewards[i].TappedEvent += RewardTapped;
        }
    }

    public void Show()
    {
        RefreshRewards();
        // CurrentReward is zero-based, so index 0 shows as day 1.
        dayText.text = string.Empty + (SignUp.DailyRewardPath.CurrentReward + 1);
        panel.SetActive(true);        
    }



    public void Hide()
    {
        panel.SetActive(false);
    }

    private void RefreshRewards()
    {
        for( int i = 0; i < rewards.Length; i++ )
        {
            SignInReward reward = rewards[i];

            reward.Day = i + 1;
            reward.Claimed = SignUp.DailyRewardPath.IsRewardClaimed(i);
            reward.Claimable = SignUp.DailyRewardPath.IsRewardClaimable(i);

            reward.Refresh();
        }
    }

    private void RewardTapped( SignInReward reward )
    {
        if( reward.Day - 1 == SignUp.DailyRewardPath.CurrentReward )
        {
            reward.ClaimNow();
            SignUp.DailyRewardPath.ClaimCurrentReward();
        }
    }
}
