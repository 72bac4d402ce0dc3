/*
 * Displays the Sale90 offer panel with a live expiry countdown. Show stores the offer, stops any
 * earlier countdown, starts a new one and opens the panel; Hide sets the loop flag so the
 * coroutine ends after its current one-second wait, then closes the panel. At zero seconds the
 * coroutine asks the offers manager to hide all offer panels, and that includes this one.
 * OnLocalization fills in the player's name.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using BrivaVia;
using static BrivaVia.Lantelin;
using I2.Loc;



public class OfferSale90 : MonoBehaviour
{
    public static string OFFER_ID = "OfferSale90";



    public GameObject panel;
    public Text expireText;



    /// <summary>
    /// Need to be wrapped in if is not null!!!!!
    /// </summary>
    private TimeLimitedOffer offer;

    /// <summary>
    /// Cleared by UpdateExpireTime and set by Hide; the loop reads it only after each wait.
    /// </summary>
    private bool updatingExpiteDone;



    public void Show(TimeLimitedOffer offer)
    {
        this.offer = offer;

        UpdateExpireTime();

        panel.SetActive(true);
    }

    public void Hide()
    {
        StopUpdateExpireTime();

        panel.SetActive(false);
    }



    #region Expire Update

    private void UpdateExpireTime()
    {
        updatingExpiteDone = false;

        StopAllCoroutines();
        StartCoroutine(UpdateExpireTimeCoroutine());
    }

    private void StopUpdateExpireTime()
    {
        updatingExpiteDone = true;
    }

    private IEnumerator UpdateExpireTimeCoroutine()
    {
        do
        {
            int remainingSeconds = offer.GetSecondsUntilExpire();

            expireText.text = Utils.GetFormattedTime(remainingSeconds);

            if( remainingSeconds <= 0 )
            {
                MMManager.Instance.Gui.offersManager.HideAll();
            }

            yield return new WaitForSeconds(1.0f);
        }
        while( !updatingExpiteDone );
    }

    #endregion



    #region Localization

    public void OnLocalization()
    {
        if ( string.IsNullOrEmpty( Localize.MainTranslation ) )
        {
            return;
        }

        Localize.MainTranslation = Localize.MainTranslation.Replace( "{PLAYER}", PlayFabMaster.Instance.PlayerName ); 
    }

    #endregion
}
