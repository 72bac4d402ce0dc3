/*
 * Buys the in-app product whose ID is set in the inspector when tapped.
 */
using UnityEngine;

public class OfferSale90BuyButton : MonoBehaviour
{
    public string inAppID;


    public void BuyTapped()
    {
        InAppMerchant.Instance.Buy_InApp(inAppID);
    }
}
