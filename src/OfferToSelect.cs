/*
 * One entry in the offer selection list, with its own expiry countdown; tapping it opens its
 * offer. Assigning Offer starts the one-second countdown, or sets the stop flag for null; OnEnable
 * starts it again, because Unity stops a component's coroutines when its object is deactivated. At
 * zero seconds the countdown asks the offers manager to hide everything, and that destroys this
 * entry.
 */
using System.Collections;

using UnityEngine;
using UnityEngine.UI;

using BrivaVia;
using static BrivaVia.Lantelin;
using I2.Loc;



public class OfferToSelect : MonoBehaviour
{
    public Text expireText;

    private bool updatingExpireDone;

    private TimeLimitedOffer offer;



    #region Getter/Setter

    /// <summary>
    /// Need to be wrapped in if is not null!!!!!
    /// </summary>
    public TimeLimitedOffer Offer
    {
        get
        {
            return offer;
        }
        set
        {
            // Instantiate already ran OnEnable while the offer was still null, so this setter
            // starts the first countdown.
            offer = value;

            if( offer != null )
            {
                UpdateExpireTime();
            }
            else
            {
                StopUpdateExpireTime();
            }
        }
    }

    #endregion



    protected void OnEnable()
    {
        if( Offer != null )
        {
            UpdateExpireTime();
        }
    }



    #region Expire Update

    private void UpdateExpireTime()
    {
        updatingExpireDone = false;

        StartCoroutine(UpdateExpireTimeCoroutine());
    }

    private void StopUpdateExpireTime()
    {
        updatingExpireDone = true;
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
        while( !updatingExpireDone );
    }

    #endregion


    #region Actions

    public void Tapped()
    {
        if( offer != null )
        {
            MMManager.Instance.Gui.offersManager.ShowOffer( offer );
        }
    }

    #endregion
}
