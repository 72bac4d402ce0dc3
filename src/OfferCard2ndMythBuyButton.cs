/*
 * Prices and buys the mythical-card offer in one of three tiers chosen by VIP level, with each
 * tier's price string and in-app ID set in the inspector. Refresh and BuyTapped each work out the
 * tier again when called, so both follow the current VIP level.
 */
using UnityEngine;
using UnityEngine.UI;


public class OfferCard2ndMythBuyButton : MonoBehaviour
{
    public Text priceText;
    public string tier1_price;
    public string tier1_inAppID;
    public string tier2_price;
    public string tier2_inAppID;
    public string tier3_price;
    public string tier3_inAppID;



    public void Refresh()
    {
        priceText.text = GetTieredPrice( GetTier() );
    }

    public void BuyTapped()
    {
        InAppMerchant.Instance.Buy_InApp( GetTieredInAppID( GetTier() ) );
    }



    /// <summary>
    /// Levels up to 1 give tier 1, levels 2 to 4 give tier 2, and 5 and above give tier 3.
    /// </summary>
    private int GetTier()
    {
        if( VIPManager.Instance.VIPLevel <= 1 )
        {
            return 1;
        }
        else if( VIPManager.Instance.VIPLevel <= 4 )
        {
            return 2;
        }
        else
        {
            return 3;
        }
    }

    private string GetTieredPrice( int tier )
    {
        switch(tier)
        {
            case 1:
                return tier1_price;

            case 2:
                return tier2_price;

            case 3:
                return tier3_price;

            // GetTier returns only 1 to 3, so this branch falls back to tier 3 only for other
            // callers.
            default:
                Debug.Log("Unknown tier: " + tier);
                return tier3_price;
        }            
    }

    private string GetTieredInAppID( int tier )
    {
        switch(tier)
        {
            case 1:
                return tier1_inAppID;

            case 2:
                return tier2_inAppID;

            case 3:
                return tier3_inAppID;

            default:
                Debug.Log("Unknown tier: " + tier);
                return tier3_inAppID;
        }
    }
}
