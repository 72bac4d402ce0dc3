/*
 * Shows the player's card build as a fixed array of slots and switches them in and out of edit
 * mode. Show resets the dirty flag and fills the slots once PlayFabMaster reports everything
 * loaded. Slots set IsCardBuildDirty when the player opens a card choice. Hide clears the slots,
 * leaves edit mode, and saves build and deck only if that flag is set.
 */
using System;
using UnityEngine;

public class CardBuildScreen : MonoBehaviour {

    public GameObject panel;
    public GameObject editButton;
    public GameObject confirmButton;
    public CardBuildSlot[] slots;

    public bool IsCardBuildDirty { get; set; }

    public void Show () {
        IsCardBuildDirty = false;

        editButton.SetActive(true);
        confirmButton.SetActive(false);

        PlayFabMaster.Instance.CallAfterEverythingIsLoaded(RefreshSlots);

        panel.SetActive(true);
    }

    public void Hide () {
        panel.SetActive(false);

        ClearSlots();
        DisableEditSlots();

        SaveCardBuild();
    }

    private void RefreshSlots () {
        for (int i = 0; i < slots.Length; i++) {
            CardBuildSlot slot = slots[i];
            // Slot i is locked while the player level is below its unlock level, and empty when
            // the build has i cards or fewer. For example, with 2 cards in the build, slots 0 and
            // 1 are filled and slot 2 onward is empty.
            bool locked = (PlayFabMaster.Instance.PlayerLevel < slot.playerLvlToUnlock);
            bool empty = (PlayerCards.Instance.CardBuild.Count <= i);

            CardDefinition cardDef = null;
            if (!empty) {
                cardDef = PlayerCards.Instance.CardBuild[i];
            }

            slot.Refresh(i, locked, empty, cardDef);
        }
    }

    private void ClearSlots () {
        foreach (CardBuildSlot slot in slots) {
            slot.Clear();
        }
    }

    public void EnableEditSlots () {
        editButton.SetActive(false);
        confirmButton.SetActive(true);

        foreach (CardBuildSlot slot in slots) {
            slot.ShowEdit();
        }
    }

    public void DisableEditSlots () {
        editButton.SetActive(true);
        confirmButton.SetActive(false);

        foreach (CardBuildSlot slot in slots) {
            slot.HideEdit();
        }
    }

    public void SaveCardBuild () {
        if (IsCardBuildDirty) {
            PlayerCards.Instance.SaveCardBuild();
            PlayerCards.Instance.SaveCardDeck();

            IsCardBuildDirty = false;
        }
    }
}
