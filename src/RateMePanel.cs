/*
 * Decides after player data loads whether to show a rating panel that pays gems when used. A
 * pending excitement flag in PlayerPrefs forces the check and is cleared; otherwise the panel is
 * considered only at or above minPlayerLevelToShow, and then only with probabilityToShow chance.
 * Either path also needs rating to be available and the player not to have rated already, which
 * arrives through a callback.
 */
using UnityEngine;
using UnityEngine.UI;

using static BrivaVia.Lantelin;




public class RateMePanel : MonoBehaviour
{
    public GameObject panel;
    public Text gemsRewardText;
    public int gemsReward = 50;
    public int minPlayerLevelToShow = 50;
    public float probabilityToShow = 0.5f;



    public bool ExcitementRateMe
    {
        get
        {
            if( PlayerPrefs.HasKey("excitementRateMe") )
            {
                // A missing key, or any stored value other than 1, reads as false.
                return PlayerPrefs.GetInt("excitementRateMe") == 1 ? true : false;
            }
            else
            {
                return false;
            }
        }

        set
        {
            PlayerPrefs.SetInt("excitementRateMe", value ? 1 : 0);
        }
    }



    #region Unity

    protected void Start()
    {
        gemsRewardText.text = string.Empty + gemsReward;

        PlayFabMaster.Instance.CallAfterEverythingIsLoaded(CheckRateMeShow);
    }

    #endregion



    #region Show/Hide

    private void CheckRateMeShow()
    {
        bool minLevelOk = PlayFabMaster.Instance.PlayerLevel >= minPlayerLevelToShow;
        // Random.value lies between 0 and 1, so the default 0.5 passes about half the time.
        bool probabilityOk = Random.value < probabilityToShow;

        if( ExcitementRateMe )
        {
            ExcitementRateMe = false;
            ShowRateMeIfPossible();
        }
        else if( minLevelOk )
        {
            if( probabilityOk )
            {
                ShowRateMeIfPossible();
            }
        }
    }

    private void ShowRateMeIfPossible()
    {
        if(RateMe.IsRateMeAvailable)
        {
            RateMe.GetAlreadyRated(AlreadyRatedResult);
        }
    }

    private void AlreadyRatedResult(bool alreadyRated)
    {
        if( !alreadyRated )
        {
            Show();
        }
    }



    private void Show()
    {
        panel.SetActive( true );
    }

    public void Hide()
    {
        panel.SetActive( false );
    }

    #endregion



    #region Tapped Actions

    public void RateMeTapped()
    {
        RateMe.SetAlreadyRated(true);

        Currency.Gems.Amount = Currency.Gems.Amount + gemsReward;
        
        RateMe.OpenRateMe();
    }

    #endregion
}
