/*
 * Shows the main-menu offer button while any time-limited offer exists and updates a countdown to
 * the most urgent offer once per second. Refresh runs after player data loads and again when an
 * offer is created elsewhere; it picks the offer again and starts or stops the countdown. Tapping
 * opens the selection list when there are several offers, or the one offer directly.
 */
using System.Collections;

using UnityEngine;
using UnityEngine.UI;

using BrivaVia;
using static BrivaVia.Lantelin;



public class MMOfferButton : MonoBehaviour
{
    public GameObject model;
    public Text expireText;



    /// <summary>
    /// Ends the countdown loop when true; the loop reads it only after each one-second wait.
    /// </summary>
    private bool updatingExpiteDone;

    private TimeLimitedOffer mostUrgentOffer;



    private void Start()
    {
        PlayFabMaster.Instance.CallAfterEverythingIsLoaded(Refresh);
    }


    
    public void Refresh()
    {
        mostUrgentOffer = LimitedOffers.GetMostUrgentOffer();

        if( mostUrgentOffer != null )
        {
            // Each call stops the coroutine of an earlier call and starts a new one.
            UpdateExpireTime();

            model.SetActive(true);
        }
        else
        {
            StopUpdateExpireTime();

            model.SetActive(false);
        }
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
        expireText.text = Utils.GetFormattedTime(mostUrgentOffer.GetSecondsUntilExpire());

        yield return new WaitForSeconds(1.0f);

        do
        {
            int remainingSeconds = mostUrgentOffer.GetSecondsUntilExpire();

            expireText.text = Utils.GetFormattedTime(remainingSeconds);

            // On expiry Refresh picks an offer again; if another exists, StopAllCoroutines ends
            // this coroutine and a new one starts, otherwise the flag ends this loop after the
            // next wait.
            if( remainingSeconds <= 0 )
            {
                Refresh();
            }
            
            yield return new WaitForSeconds(1.0f);
        }
        while( !updatingExpiteDone );
    }

    #endregion



    #region Actions

    public void Tapped()
    {
        int offersCount = LimitedOffers.GetOfferIDs().Count;

        if( offersCount > 1 )
        {
            MMManager.Instance.Gui.offersManager.ShowOfferSelection();
        }
        else if( offersCount == 1 )
        {
            MMManager.Instance.Gui.offersManager.ShowOffer( LimitedOffers.GetMostUrgentOffer() );
        }
    }

    #endregion
}
