/*
 * Creates the Sale90 offer once per player after data loads, when player level is at least
 * minPlayerLevel, VIP level is at most maxVipLevel and the offered flag is unset. On success it
 * sets the flag, refreshes the main-menu offer button, opens the offer and logs an analytics
 * event.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.Analytics;

using BrivaVia;
using static BrivaVia.Lantelin;



public class OfferTrigger_Sale90 : MonoBehaviour
{
    /// <summary>
    /// Defaults to 0, so unless set in the inspector only VIP level 0 or lower qualifies.
    /// </summary>
    public int maxVipLevel;
    public int hoursToLast = 24;
    public int minPlayerLevel = 100;


    protected void Start()
    {
        PlayFabMaster.Instance.CallAfterEverythingIsLoaded( CheckTrigger );
    }



    private void CheckTrigger()
    {
        if(     PlayFabMaster.Instance.PlayerLevel >= minPlayerLevel &&
                VIPManager.Instance.VIPLevel <= maxVipLevel && 
                !PlayFabMaster.Instance.OfferOffered_Sale90 )
        {
            CreateOffer();
        }
    }

    private void CreateOffer()
    {
        LimitedOffers.CreateOffer( OfferSale90.OFFER_ID, hoursToLast * 60 * 60, OfferCreated );
    }

    private void OfferCreated(TimeLimitedOffer offer)
    {
        if( offer != null )
        {
            PlayFabMaster.Instance.UpdateOfferOffered_Sale90( true );

            MMManager.Instance.Gui.mmOfferButton.Refresh();

            MMManager.Instance.Gui.offersManager.ShowOffer( offer );

            Analytics.CustomEvent( OfferSale90.OFFER_ID + ".Offered", new Dictionary<string, object>() );
        }
    }
}
