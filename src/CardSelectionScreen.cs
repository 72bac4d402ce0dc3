/*
 * Gathers the player's build and/or deck cards, filters them by the option's selector and rarity,
 * and shows them in the rarity view. The screen keeps one pending pair of callbacks. Either a card
 * pick from the view or Cancel clears that pair, hides the view and panel, and then calls only the
 * matching callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lets the player pick one of their cards: the build and/or deck cards that the option lets
/// through, shown in a CardRarityView. A pick closes the screen and calls back.
/// </summary>
public class CardSelectionScreen : MonoBehaviour
{
    public GameObject panel;
    public CardRarityView rarityView;

    private Action<CardDefinition> onSelected;
    private Action onCancelled;

    void Awake()
    {
        // The handler is subscribed once here, so every pick made in the view reaches CardSelected
        // for as long as this object lives.
        rarityView.CardSelectedEvent += CardSelected;
    }

    public void Show(CardSelectionOption option, Action<CardDefinition> onSelected, Action onCancelled = null)
    {
        this.onSelected = onSelected;
        this.onCancelled = onCancelled;

        List<CardDefinition> cards = new List<CardDefinition>();
        if (option.ShowBuildCards)
        {
            cards.AddRange(PlayerCards.Instance.CardBuild);
        }
        if (option.ShowDeckCards)
        {
            cards.AddRange(PlayerCards.Instance.CardDeck);
        }
        // A card stays only if the selector passes it and, unless all rarities are shown, its
        // rarity equals RarityToShow exactly.
        cards = cards.FindAll(cd => option.SelectorPass.CardPass(cd)
            && (option.ShowAllRarities || CardDefinition.GetCardRarity(cd) == option.RarityToShow));

        panel.SetActive(true);
        rarityView.Show(cards, option.RarityToShow);
    }

    public void Cancel()
    {
        // The callback is read before Close clears the fields, so it can still run, and it may
        // call Show again without its new callbacks being wiped.
        Action cancelled = onCancelled;
        Close();
        if (cancelled != null)
        {
            cancelled();
        }
    }

    private void CardSelected(CardDefinition cd)
    {
        // This is the same capture-then-close order as Cancel, so the selected callback runs after
        // the screen is already hidden.
        Action<CardDefinition> selected = onSelected;
        Close();
        if (selected != null)
        {
            selected(cd);
        }
    }

    private void Close()
    {
        onSelected = null;
        onCancelled = null;
        rarityView.Hide();
        panel.SetActive(false);
    }
}
