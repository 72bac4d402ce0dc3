/*
 * Sends each offer to the selection list or to one of two offer panels by offer ID. ShowOffer
 * first hides the selection list, then compares the ID exactly against each panel's OFFER_ID; an
 * unknown ID only logs a warning. HideAll closes all three, which also ends both panel countdowns.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

using PlayFab.ClientModels;

using BrivaVia;



public class OffersManager : MonoBehaviour
{
    public OfferSelection offerSelection;
    public OfferSale90 offerSale90;
    public OfferCard2ndMyth offerCard2ndMyth;



    #region ShowHide Offers

    public void ShowOfferSelection()
    {
        offerSelection.Show();
    }

    public void ShowOffer(TimeLimitedOffer offer)
    {
        offerSelection.Hide();

        if( offer.ID.Equals( OfferSale90.OFFER_ID ) )
        {
            offerSale90.Show(offer);

            return;
        }

        if( offer.ID.Equals( OfferCard2ndMyth.OFFER_ID ) )
        {
            offerCard2ndMyth.Show(offer);

            return;
        }

        Debug.LogWarning("OffersManager - ShowOffer - Unknown OfferID: " + offer.ID + ". No offer is shown.");
    }

    public void HideAll()
    {
        offerSelection.Hide();
        offerSale90.Hide();
        offerCard2ndMyth.Hide();
    }

    #endregion
}
