/*
 * Displays the offer panel that the mythical-card trigger creates, with a live expiry countdown
 * and a tier-priced buy button. Show stores the offer, restarts the one-second countdown,
 * refreshes the price and opens the panel; Hide sets the loop flag and closes it. At zero seconds
 * the countdown asks the offers manager to hide every offer panel, and that includes this one.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using BrivaVia;
using static BrivaVia.Lantelin;
using I2.Loc;



public class OfferCard2ndMyth : MonoBehaviour
{
    /// <summary>
    /// Used to create this offer and to route it in OffersManager.ShowOffer; the trigger also
    /// builds its analytics event name from it.
    /// </summary>
    public static string OFFER_ID = "OfferCard2ndMyth";



    public GameObject panel;
    public Text expireText;
    public OfferCard2ndMythBuyButton buyButton;



    /// <summary>
    /// Need to be wrapped in if is not null!!!!!
    /// </summary>
    private TimeLimitedOffer offer;

    private bool updatingExpiteDone;



    public void Show(TimeLimitedOffer offer)
    {
        this.offer = offer;

        UpdateExpireTime();

        buyButton.Refresh();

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

        // Puts the player's name in place of each {PLAYER} placeholder in the translated text.
        Localize.MainTranslation = Localize.MainTranslation.Replace( "{PLAYER}", PlayFabMaster.Instance.PlayerName ); 
    }

    #endregion
}
