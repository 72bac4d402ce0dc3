/*
 * Shows a scrollable grid of pooled CardSelector tiles, one per distinct card definition along
 * with how many copies the list held, on a background tinted by rarity. Show first returns earlier
 * tiles to the FastPool, then groups the list, places tiles left to right, wraps after
 * maxCardSelectorsInRow and grows the content height to fit. A tile's Selected event is re-raised
 * through CardSelectedEvent, and Clear unsubscribes each tile before handing it back to the pool.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

public class CardRarityView : MonoBehaviour
{
    public GameObject panel;

    public CardSelector cardSelectorPrefab;
    public int cardSelectorWidth = 200;
    public int cardSelectorHeight = 200;
    public int maxCardSelectorsInRow = 4;

    public Transform cardHolder;
    /// <summary>
    /// Layout cursor and per-row counter, reset at the start of every Show.
    /// </summary>
    private int nextCardSelectorX;
    private int nextCardSelectorY;
    private int cardSelectorsInRow;
    /// <summary>
    /// Tiles currently taken from the pool; Clear walks this list to return them.
    /// </summary>
    private List<CardSelector> cardSelectors = new List<CardSelector>();

    public Image background;
    public Color backgroundColor_common;
    public Color backgroundColor_uncommon;
    public Color backgroundColor_rare;
    public Color backgroundColor_epic;
    public Color backgroundColor_legendary;
    public Color backgroundColor_mythical;
    public Color backgroundColor_primal;

    public RectTransform content;
    public GameObject noCardsText;

    public event Action<CardDefinition> CardSelectedEvent;

    public void Show(List<CardDefinition> cards, CARD_RARITY rarity)
    {
        Clear();

        Dictionary<CardDefinition, int> groupedCards = GroupCardDefinitions(cards);

        background.color = GetColorByRarity(rarity);

        nextCardSelectorX = 0;
        nextCardSelectorY = 0;
        cardSelectorsInRow = 0;
      
        FastPool pool = FastPoolManager.GetPool(cardSelectorPrefab);

        foreach (CardDefinition cardDefinition in groupedCards.Keys)
        {
            // Spawned without a parent and then attached with worldPositionStays false, so the
            // position set next is local to cardHolder.
            CardSelector cardSelector = pool.FastInstantiate<CardSelector>(null);
            cardSelectors.Add(cardSelector);
            cardSelector.Refresh(cardDefinition, groupedCards[cardDefinition]);
            cardSelector.transform.SetParent(cardHolder, false);
            cardSelector.transform.localPosition = new Vector3(nextCardSelectorX, nextCardSelectorY, 0f);
            cardSelector.Selected += CardSelected;

            // With width 200 and four per row, tiles land at x 0, 200, 400 and 600; the fourth
            // triggers the wrap, so the fifth starts at x 0, y -200.
            nextCardSelectorX += cardSelectorWidth;
            cardSelectorsInRow++;
            if (cardSelectorsInRow >= maxCardSelectorsInRow)
            {
                cardSelectorsInRow = 0;
                nextCardSelectorX = 0;
                nextCardSelectorY -= cardSelectorHeight;
            }
            // Height is the rows used so far plus one tile height and a 30 margin: after five
            // tiles of height 200 the cursor is at -200, giving 430. After exactly four tiles the
            // wrap has already moved the cursor, so the result is also 430. With no cards the loop
            // never runs and the previous height stays.
            content.sizeDelta = new Vector2(content.sizeDelta.x, -nextCardSelectorY + cardSelectorHeight + 30);
        }

        noCardsText.SetActive(groupedCards.Keys.Count == 0);

        panel.SetActive(true);
    }

    /// <summary>
    /// Counts copies per definition; which entries count as duplicates depends on CardDefinition's
    /// own equality and hashing, and tile order follows the dictionary's enumeration order.
    /// </summary>
    private Dictionary<CardDefinition, int> GroupCardDefinitions(List<CardDefinition> cards)
    {
        Dictionary<CardDefinition, int> result = new Dictionary<CardDefinition, int>();

        foreach (CardDefinition card in cards)
        {
            if (result.ContainsKey(card))
            {
                result[card] = result[card] + 1;
            }
            else
            {
                result.Add(card, 1);
            }
        }

        return result;
    }

    public void Hide()
    {
        panel.SetActive(false);
        Clear();
    }

    /// <summary>
    /// Each tile is cleared and unsubscribed before going back to the pool, so a reused tile cannot
    /// raise selection events into this view twice.
    /// </summary>
    private void Clear()
    {
        FastPool pool = FastPoolManager.GetPool(cardSelectorPrefab);
        foreach (CardSelector cardSelector in cardSelectors)
        {
            cardSelector.Clear();
            cardSelector.Selected -= CardSelected;
            pool.FastDestroy(cardSelector.gameObject);
        }
        cardSelectors.Clear();
    }

    private Color GetColorByRarity(CARD_RARITY rarity)
    {
        switch (rarity)
        {
            case CARD_RARITY.COMMON:
                return backgroundColor_common;

            case CARD_RARITY.UNCOMMON:
                return backgroundColor_uncommon;

            case CARD_RARITY.RARE:
                return backgroundColor_rare;

            case CARD_RARITY.EPIC:
                return backgroundColor_epic;

            case CARD_RARITY.LEGENDARY:
                return backgroundColor_legendary;

            case CARD_RARITY.MYTHICAL:
                return backgroundColor_mythical;

            case CARD_RARITY.PRIMAL:
                return backgroundColor_primal;

            default:
                Debug.LogWarning("Unknown CARD_RARITY: " + rarity);
                return backgroundColor_common;
        }
    }

    /// <summary>
    /// Re-raises a tile selection to outside listeners; with no subscribers the selection is
    /// dropped.
    /// </summary>
    private void CardSelected(CardDefinition cd)
    {
        if (CardSelectedEvent != null)
        {
            CardSelectedEvent(cd);
        }
    }
}
