/*
 * Creates the mythical-card offer once per player after data loads, if any card in the build is
 * mythical and the offered flag is unset. A successful creation sets that flag, refreshes the
 * main-menu offer button, opens the offer and sends an analytics event; a null offer does nothing.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.Analytics;

using BrivaVia;
using static BrivaVia.Lantelin;
using Google2u;



public class OfferTrigger_Card2ndMyth : MonoBehaviour
{
    public int hoursToLast = 24;


    protected void Start()
    {
        PlayFabMaster.Instance.CallAfterEverythingIsLoaded( CheckTrigger );
    }


    private void CheckTrigger()
    {
        if( !PlayFabMaster.Instance.OfferOffered_2ndMyth && HasPlayerMythCardInBuild() )
        {
            CreateOffer();
        }
    }

    private bool HasPlayerMythCardInBuild()
    {
        foreach(CardDefinition cardDef in PlayerCards.Instance.CardBuild )
        {
            if( CardDefinition.GetCardRarity(cardDef) == CARD_RARITY.MYTHICAL )
            {
                return true;
            }
        }

        return false;
    }

    private void CreateOffer()
    {
        // Duration is in seconds, so the default 24 hours gives 86400.
        LimitedOffers.CreateOffer( OfferCard2ndMyth.OFFER_ID, hoursToLast * 60 * 60, OfferCreated );
    }

    private void OfferCreated(TimeLimitedOffer offer)
    {
        if( offer != null )
        {
            PlayFabMaster.Instance.UpdateOfferOffered_2ndMyth( true );

            MMManager.Instance.Gui.mmOfferButton.Refresh();

            MMManager.Instance.Gui.offersManager.ShowOffer( offer );

            Analytics.CustomEvent( OfferCard2ndMyth.OFFER_ID + ".Offered", new Dictionary<string, object>() );
        }
    }
}
