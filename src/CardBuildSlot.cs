/*
 * Handles one card build slot, switching between locked, empty and filled views and owning the
 * card preview it shows. Refresh stores the slot state passed in by CardBuildScreen. The add and
 * edit handlers open the card selection screen. When a card is picked, they move cards between
 * deck and build in PlayerCards, and SetCard then rebuilds the preview.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class CardBuildSlot : MonoBehaviour {

    public Button button;

    public GameObject lockedGO;
    public GameObject unlockedGO;

    public GameObject emptyGO;
    public GameObject filledGO;

    public Transform cardHolder;
    public int playerLvlToUnlock;

    public GameObject editSlotGO;

    private bool locked;
    private bool empty;
    private CardDefinition cardDef;

    private CardPreview card;

    private int slotIndex;

    public void Refresh (int slotIndex, bool locked, bool empty, CardDefinition cardDef) {
        this.slotIndex = slotIndex;
        this.locked = locked;
        this.empty = empty;
        this.cardDef = cardDef;


        // Locked slots only disable the button; the empty and filled views keep whatever state
        // they had.
        if (locked) {
            lockedGO.SetActive(true);
            unlockedGO.SetActive(false);

            button.interactable = false;
        } else {
            lockedGO.SetActive(false);
            unlockedGO.SetActive(true);

            if (empty) {

                emptyGO.SetActive(true);
                filledGO.SetActive(false);

                button.interactable = true;
            } else {
                // SetCard also disables the button and switches to the filled view.
                SetCard(cardDef);
            }
        }
    }

    /// <summary>
    /// Resets the state and destroys the preview through CardFactory, but leaves the view objects
    /// and the button unchanged.
    /// </summary>
    public void Clear () {

        cardDef = null;
        empty = true;

        if (card != null) {
            CardFactory.Instance.DestroyCard(card.gameObject);
            card = null;
        }
    }

    public void ShowEdit () {
        // Edit is offered only on unlocked slots that hold a card.
        if (!locked && !empty) {
            editSlotGO.SetActive(true);
        }
    }

    public void HideEdit () {
        editSlotGO.SetActive(false);
    }

    public void AddCardTapped () {
        ImmortalUI.Instance.cardSelectionScreen.Show(CardSelectionOption.DeckOnlyDefaultAll(), AddCardToBuild, null);
        // The build is marked dirty as soon as the selection screen opens, whether or not a card
        // is then chosen.
        MMManager.Instance.Gui.cardBuildScreen.IsCardBuildDirty = true;
    }

    public void EditCardTapped () {
        ImmortalUI.Instance.cardSelectionScreen.Show(CardSelectionOption.DeckOnlyDefaultAll(), SwapCardFromDeck, null);
        MMManager.Instance.Gui.cardBuildScreen.IsCardBuildDirty = true;
    }

    private void SetCard (CardDefinition cd) {
        Clear();

        empty = false;

        button.interactable = false;

        emptyGO.SetActive(false);
        filledGO.SetActive(true);


        cardDef = cd;
        card = CardFactory.Instance.CreateCard(cardDef, cardHolder);
    }

    private void AddCardToBuild (CardDefinition cd) {
        PlayerCards.Instance.MoveCardFromDeckToBuild(cd, slotIndex, false);

        SetCard(cd);
    }

    private void SwapCardFromDeck (CardDefinition cd) {
        // Remove from Build
        PlayerCards.Instance.MoveCardFromBuildToDeck(cardDef, false);
        PlayerCards.Instance.MoveCardFromDeckToBuild(cd, slotIndex, false);

        SetCard(cd);
    }

    public void OnLocalization () {
        // An empty translation is left as it is. Otherwise the {LVL} placeholder is replaced with
        // this slot's unlock level.
        if (string.IsNullOrEmpty(I2.Loc.Localize.MainTranslation)) {
            return;
        }

        I2.Loc.Localize.MainTranslation = I2.Loc.Localize.MainTranslation.Replace("{LVL}", "" + playerLvlToUnlock);

    }
}
