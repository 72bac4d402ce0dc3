/*
 * Lists every current time-limited offer as a selectable entry under a parent transform. Show
 * instantiates one entry per offer ID and assigns its offer, which starts that entry's countdown;
 * Hide destroys all children of the parent, so each Show builds the list again from nothing.
 */
using UnityEngine;

using BrivaVia;
using static BrivaVia.Lantelin;
using I2.Loc;


public class OfferSelection : MonoBehaviour
{
    public GameObject panel;
    public Transform offersParent;
    public OfferToSelect offerToSelectPrefab;


    #region Public Actions

    public void Show()
    {
        CreateOffersToSelect();

        panel.SetActive(true);
    }

    public void Hide()
    {
        Clear();

        panel.SetActive(false);
    }

    #endregion


    #region Private Actions

    private void CreateOffersToSelect()
    {
        // Make offer select panel
        foreach( string offerID in LimitedOffers.GetOfferIDs() )
        {
            TimeLimitedOffer offer = LimitedOffers.GetOfferByID( offerID );
            OfferToSelect createdOfferToSelect = Instantiate( offerToSelectPrefab );
            createdOfferToSelect.Offer = offer;
            createdOfferToSelect.transform.SetParent( offersParent, false );
        }
    }

    private void Clear()
    {
        foreach(Transform child in offersParent)
        {
            // Unity defers Destroy to the end of the frame, so this loop still visits every child.
            Destroy(child.gameObject);
        }
    }

    #endregion
}
