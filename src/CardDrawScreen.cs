/*
 * Sells draws of one or five cards for gold, tickets or gems and shows the result. Each currency
 * has its own weighted rarity picker, filled once after loading from the weight set for the
 * player's VIP level. Each buy button checks the balance, asks Lantelin.Currency to subtract the
 * price, and draws only in the callback once payment succeeds. A draw picks a rarity per card,
 * takes a random card of that rarity from CardFactory's card set, adds all the cards to the deck
 * together and hands them to DrawResult. The first five-card gem draw guarantees one legendary
 * card, and that is then recorded in PlayFabMaster.
 */
using Google2u;
using BrivaVia;
using static BrivaVia.Lantelin;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;

public class CardDrawScreen : MonoBehaviour {

    public GameObject panel;

    public DrawResult drawResult;

    public GameObject gemsDrawLegendaryText;

    /// <summary>
    /// Filled from PlayFabMaster prices each time Show runs.
    /// </summary>
    [Header("Draw Button Texts")]
    public Text price_draw1_gold_text;
    public Text price_draw5_gold_text;
    public Text price_draw1_ticket_text;
    public Text price_draw5_ticket_text;
    public Text price_draw1_gems_text;
    public Text price_draw5_gems_text;

    /// <summary>
    /// Indexed by VIP level. A level past the end of the array uses the last entry.
    /// </summary>
    [Header("Draw weights")]
    public DrawWeights[] drawWeightsForGold;
    public DrawWeights[] drawWeightsForTickets;
    public DrawWeights[] drawWeightsForGems;

    /// <summary>
    /// Filled only by FillWeights, which Start queues once after loading. The VIP level at that
    /// moment fixes the weights for this screen's lifetime.
    /// </summary>
    WeightedRandom<CARD_RARITY> wR_Gold = new WeightedRandom<CARD_RARITY>();
    WeightedRandom<CARD_RARITY> wR_Tickets = new WeightedRandom<CARD_RARITY>();
    WeightedRandom<CARD_RARITY> wR_Gems = new WeightedRandom<CARD_RARITY>();

    [Serializable]
    public class DrawWeights {
        /// <summary>
        /// The same three fields map to a different rarity tier per currency: gold covers common to
        /// rare, tickets uncommon to epic, and gems rare to legendary. The defaults give a
        /// 270:90:10 ratio.
        /// </summary>
        public float rarity1_weight = 270f;
        public float rarity2_weight = 90f;
        public float rarity3_weight = 10f;
    }

    private void Start () {
        PlayFabMaster.Instance.CallAfterEverythingIsLoaded(FillWeights);
    }

    private void FillWeights () {
        wR_Gold.AddWeight(CARD_RARITY.COMMON, GetCurrentDrawWeightsGold().rarity1_weight);
        wR_Gold.AddWeight(CARD_RARITY.UNCOMMON, GetCurrentDrawWeightsGold().rarity2_weight);
        wR_Gold.AddWeight(CARD_RARITY.RARE, GetCurrentDrawWeightsGold().rarity3_weight);

        wR_Tickets.AddWeight(CARD_RARITY.UNCOMMON, GetCurrentDrawWeightsTickets().rarity1_weight);
        wR_Tickets.AddWeight(CARD_RARITY.RARE, GetCurrentDrawWeightsTickets().rarity2_weight);
        wR_Tickets.AddWeight(CARD_RARITY.EPIC, GetCurrentDrawWeightsTickets().rarity3_weight);

        wR_Gems.AddWeight(CARD_RARITY.RARE, GetCurrentDrawWeightsGems().rarity1_weight);
        wR_Gems.AddWeight(CARD_RARITY.EPIC, GetCurrentDrawWeightsGems().rarity2_weight);
        wR_Gems.AddWeight(CARD_RARITY.LEGENDARY, GetCurrentDrawWeightsGems().rarity3_weight);
    }

    private DrawWeights GetCurrentDrawWeightsGold () {
        return GetCurrentDrawWeights(drawWeightsForGold);
    }

    private DrawWeights GetCurrentDrawWeightsTickets () {
        return GetCurrentDrawWeights(drawWeightsForTickets);
    }

    private DrawWeights GetCurrentDrawWeightsGems () {
        return GetCurrentDrawWeights(drawWeightsForGems);
    }

    private DrawWeights GetCurrentDrawWeights (DrawWeights[] drawWeights) {
        // Clamps the VIP level into the array. For example, VIP 5 with three entries uses index 2,
        // and a negative level uses index 0.
        int vipLevel = Mathf.Clamp(VIPManager.Instance.VIPLevel, 0, drawWeights.Length - 1);

        return drawWeights[vipLevel];
    }

    public void Show () {

        price_draw1_gold_text.text = "" + PlayFabMaster.Instance.CardDraw1PriceGold;
        price_draw5_gold_text.text = "" + PlayFabMaster.Instance.CardDraw5PriceGold;
        price_draw1_ticket_text.text = "" + PlayFabMaster.Instance.CardDraw1PriceTickets;
        price_draw5_ticket_text.text = "" + PlayFabMaster.Instance.CardDraw5PriceTickets;
        price_draw1_gems_text.text = "" + PlayFabMaster.Instance.CardDraw1PriceGems;
        price_draw5_gems_text.text = "" + PlayFabMaster.Instance.CardDraw5PriceGems;

        // If it is not, show legendary text
        // else, show will never that easy text
        gemsDrawLegendaryText.SetActive(!PlayFabMaster.Instance.GemsDrawnLegendary);

        panel.SetActive(true);
    }

    public void Hide () {
        panel.SetActive(false);
    }

    public void Draw1Gold () {
        // The balance is checked locally first. The connection panel stays up until the
        // subtraction callback, and cards are drawn only if it reports payment.
        if (Lantelin.Currency.Gold.Amount >= (int)PlayFabMaster.Instance.CardDraw1PriceGold) {
            AudioMaster.Instance.PlayCashManipulation();
            ImmortalUI.Instance.connectionPanel.Show();
            Lantelin.Currency.Gold.SubtractCurrency((int)PlayFabMaster.Instance.CardDraw1PriceGold, delegate (bool paid) {
                ImmortalUI.Instance.connectionPanel.Hide();
                if (paid) {
                    DrawForGold(1);
                    // Logged only after a successful payment, with the price read again at that
                    // moment.
                    Analytics.CustomEvent("CardsDrawn.Gold", new Dictionary<string, object> {
                        { "Price", (int)PlayFabMaster.Instance.CardDraw1PriceGold }
                    });
                } else {
                    Debug.LogWarning("Card draw was not paid");
                }
            });
        }
    }

    public void Draw5Gold () {
        // Same flow as Draw1Gold with the five-card price. The gem and ticket buttons below repeat
        // this flow.
        if (Lantelin.Currency.Gold.Amount >= (int)PlayFabMaster.Instance.CardDraw5PriceGold) {
            AudioMaster.Instance.PlayCashManipulation();
            ImmortalUI.Instance.connectionPanel.Show(); Lantelin.Currency.Gold.SubtractCurrency((int)PlayFabMaster.Instance.CardDraw5PriceGold, delegate (bool paid) {
                ImmortalUI.Instance.connectionPanel.Hide();
                if (paid) {
                    DrawForGold(5);
                    Analytics.CustomEvent("CardsDrawn.Gold", new Dictionary<string, object> {
                        { "Price", (int)PlayFabMaster.Instance.CardDraw5PriceGold }
                    });
                } else {
                    Debug.LogWarning("Card draw was not paid");
                }
            });
        }
    }

    public void Draw1Gems () {
        // For gem draws, DrawForGems decides whether the legendary guarantee applies.
        if (Lantelin.Currency.Gems.Amount >= (int)PlayFabMaster.Instance.CardDraw1PriceGems) {
            AudioMaster.Instance.PlayCashManipulation();
            ImmortalUI.Instance.connectionPanel.Show(); Lantelin.Currency.Gems.SubtractCurrency((int)PlayFabMaster.Instance.CardDraw1PriceGems, delegate (bool paid) {
                ImmortalUI.Instance.connectionPanel.Hide();
                if (paid) {
                    DrawForGems(1);
                    Analytics.CustomEvent("CardsDrawn.Gems", new Dictionary<string, object> {
                        { "Price", (int)PlayFabMaster.Instance.CardDraw1PriceGems }
                    });
                } else {
                    Debug.LogWarning("Card draw was not paid");
                }
            });
        }
    }

    public void Draw5Gems () {
        if (Lantelin.Currency.Gems.Amount >= (int)PlayFabMaster.Instance.CardDraw5PriceGems) {
            AudioMaster.Instance.PlayCashManipulation();
            ImmortalUI.Instance.connectionPanel.Show(); Lantelin.Currency.Gems.SubtractCurrency((int)PlayFabMaster.Instance.CardDraw5PriceGems, delegate (bool paid) {
                ImmortalUI.Instance.connectionPanel.Hide();
                if (paid) {
                    DrawForGems(5);
                    Analytics.CustomEvent("CardsDrawn.Gems", new Dictionary<string, object> {
                        { "Price", (int)PlayFabMaster.Instance.CardDraw5PriceGems }
                    });
                } else {
                    Debug.LogWarning("Card draw was not paid");
                }
            });
        }
    }

    public void Draw1Tickets () {
        // Ticket draws use wR_Tickets and never get a guarantee.
        if (Lantelin.Currency.Tickets.Amount >= (int)PlayFabMaster.Instance.CardDraw1PriceTickets) {
            AudioMaster.Instance.PlayCashManipulation();
            ImmortalUI.Instance.connectionPanel.Show(); Lantelin.Currency.Tickets.SubtractCurrency((int)PlayFabMaster.Instance.CardDraw1PriceTickets, delegate (bool paid) {
                ImmortalUI.Instance.connectionPanel.Hide();
                if (paid) {
                    DrawForTickets(1);
                    Analytics.CustomEvent("CardsDrawn.Tickets", new Dictionary<string, object> {
                        { "Price", (int)PlayFabMaster.Instance.CardDraw1PriceTickets }
                    });
                } else {
                    Debug.LogWarning("Card draw was not paid");
                }
            });
        }
    }

    public void Draw5Tickets () {
        if (Lantelin.Currency.Tickets.Amount >= (int)PlayFabMaster.Instance.CardDraw5PriceTickets) {
            AudioMaster.Instance.PlayCashManipulation();
            ImmortalUI.Instance.connectionPanel.Show(); Lantelin.Currency.Tickets.SubtractCurrency((int)PlayFabMaster.Instance.CardDraw5PriceTickets, delegate (bool paid) {
                ImmortalUI.Instance.connectionPanel.Hide();
                if (paid) {
                    DrawForTickets(5);
                    Analytics.CustomEvent("CardsDrawn.Tickets", new Dictionary<string, object> {
                        { "Price", (int)PlayFabMaster.Instance.CardDraw5PriceTickets }
                    });
                } else {
                    Debug.LogWarning("Card draw was not paid");
                }
            });
        }
    }

    private void DrawForGold (int amount) {
        Draw(amount, wR_Gold);
    }

    private void DrawForGems (int amount) {
        // Single gem draws, and every gem draw after the first guaranteed one, use plain weighted
        // picks.
        if (amount == 1 || PlayFabMaster.Instance.GemsDrawnLegendary) {
            Draw(amount, wR_Gems);
        } else {
            // The flag is saved and the hint hidden before drawing, so the guarantee is spent only
            // once.
            PlayFabMaster.Instance.UpdateGemsDrawnLegendary(true);
            gemsDrawLegendaryText.SetActive(false);

            // The first card is forced to legendary; the other four are weighted picks.
            GuaranteedDraw(amount, wR_Gems, CARD_RARITY.LEGENDARY, 1);

            // Sets ExcitementRateMe on the rate-me panel after the guaranteed legendary draw.
            MMManager.Instance.Gui.rateMePanel.ExcitementRateMe = true;
        }
    }

    private void DrawForTickets (int amount) {
        Draw(amount, wR_Tickets);
    }

    private void Draw (int amount, WeightedRandom<CARD_RARITY> wR) {
        // With a guarantee count of 0 the override branch is never entered, so MYTHICAL is never
        // forced here.
        GuaranteedDraw(amount, wR, CARD_RARITY.MYTHICAL, 0);
    }

    private void GuaranteedDraw (int amount, WeightedRandom<CARD_RARITY> wR, CARD_RARITY guaranteedDrawRarity, int guaranteedDrawCount) {
        List<CardDefinition> cardDrawResult = new List<CardDefinition>();

        int guaranteedCardCount = guaranteedDrawCount;

        for (int i = 0; i < amount; i++) {
            // A rarity is picked for every card, including cards the guarantee then overrides.
            CARD_RARITY rarity = wR.Next();

            // here we try to check if we can draw a card from a guaranteed draw
            if (guaranteedCardCount > 0) {
                // Guaranteed cards take the first positions. With amount 5 and count 1, card 0 is
                // forced and cards 1 to 4 stay weighted.
                rarity = guaranteedDrawRarity;
                guaranteedCardCount--;
            }

            // The rarity becomes a card row, and then a CardDefinition is built from that row's
            // type and level.
            Cards.rowIds rowId = CardFactory.Instance.cardSet.GetRandomCard(rarity, 0);
            CardsRow cardRow = Cards.Instance.GetRow(rowId);

            CardDefinition cd = CardDefinition.FromData(cardRow._Type, cardRow._Lvl, null);
            WorldLoggerDWL.Instance.Log_CardDrawn(cd);
            cardDrawResult.Add(cd);
        }

        // All drawn cards go to the deck in a single call after the loop.
        PlayerCards.Instance.AddCardsToDeck(cardDrawResult, true);

        // Counts cards drawn, not draw actions.
        Stats.cardsDrawn.Add(cardDrawResult.Count);

        drawResult.Show(cardDrawResult);
    }
}
