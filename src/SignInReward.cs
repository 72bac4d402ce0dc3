/*
 * One day's slot on the sign-in screen: it shows the day label and the claimed and claimable
 * markers, and forwards taps through TappedEvent. When claimed, it hands out the reward from the
 * AbstractSignInReward on the same object. The owner sets Day, Claimed and Claimable before
 * calling Refresh.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

using I2.Loc;



public class SignInReward : MonoBehaviour
{
    public event Action<SignInReward> TappedEvent;


    private AbstractSignInReward reward;

    public Text dayText;

    public Button button;

    public GameObject claimedGO;
    public GameObject claimableGO;


    #region Properties

    private AbstractSignInReward Reward
    {
        get
        {
            if( reward == null )
            {
                // Looked up on first access and cached; if the component is missing the field
                // stays null and the lookup runs again next time.
                reward = GetComponent<AbstractSignInReward>();
            }

            return reward;
        }
    }

    public int Day { get; set; }
    public bool Claimed { get; set; }
    public bool Claimable { get; set; }

    #endregion



    #region Public actions

    public void Refresh()
    {
        claimedGO.SetActive(Claimed);
        claimableGO.SetActive(Claimable);
        dayText.text = ScriptLocalization.MM_SignIn.Day + " " + Day;
        button.interactable = Claimable;
    }

    public void ClaimNow()
    {
        Claimed = true;
        Claimable = false;

        Refresh();

        Reward.GrandReward();
    }

    #endregion



    #region Actions

    public void Tapped()
    {
        if( TappedEvent != null )
        {
            TappedEvent(this);
        }
    }

    #endregion
}
