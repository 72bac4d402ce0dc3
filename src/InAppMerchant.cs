using BrivaVia;
using Store;
using UnityEngine;

/// <summary>
/// Sells the in-app products through the store. Only a paid purchase grants the product: its gems
/// (grown by the gems sale and the VIP bonus, as bought gems are) and its cards of a rarity.
/// </summary>
public class InAppMerchant : MonoBehaviour
{
    public InAppProduct[] products;

    private static InAppMerchant instance;
    public static InAppMerchant Instance { get { return instance; } }

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }

    public void Buy_InApp(string inAppID)
    {
        StoreBilling.Purchase(inAppID, PurchaseAnswered);
    }

    private void PurchaseAnswered(string inAppID, bool paid)
    {
        InAppProduct product = System.Array.Find(products, p => p.id == inAppID);
        if (!paid || product == null)
        {
            Debug.Log("InAppMerchant - " + inAppID + " not bought");
            return;
        }

        if (product.gems > 0)
        {
            int gems = Mathf.RoundToInt(product.gems * (float)PlayFabMaster.Instance.GemsSaleMult * VIPManager.Instance.GetVIPBonusGemsMult());
            Lantelin.Currency.Gems.Amount += gems;
            ImmortalUI.Instance.rewardPanel.ShowCurrency(CurrencyManager.CURRENCY_TYPE.GEMS, gems);
        }
        for (int i = 0; i < product.cards; i++)
        {
            Google2u.CardsRow row = Google2u.Cards.Instance.GetRow(CardFactory.Instance.cardSet.GetRandomCard(product.cardRarity));
            CardDefinition card = CardDefinition.FromData(row._Type, row._Lvl);
            PlayerCards.Instance.AddCardToDeck(card, true);
            ImmortalUI.Instance.rewardPanel.ShowCard(card);
        }
    }
}

[System.Serializable]
public class InAppProduct
{
    public string id;
    public int gems;
    public int cards;
    public CARD_RARITY cardRarity;
}
