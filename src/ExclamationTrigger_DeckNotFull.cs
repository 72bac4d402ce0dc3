/*
 * Lights the deck marker when the player's card build holds fewer cards than their level allows.
 * It re-evaluates when the main screen is shown and once through CallAfterEverythingIsLoaded. Each
 * evaluation is delayed by one frame through a coroutine.
 */
using System;
using System.Collections;
using UnityEngine;

public class ExclamationTrigger_DeckNotFull : AbstractExclamationTrigger
{
    // =======================================================================================
    // VARIABLES
    // =======================================================================================

    public MainScreen mainScreen;
    /// <summary>
    /// One entry per deck slot, giving the player level at which that slot opens. Order does not
    /// matter because the entries are only counted.
    /// </summary>
    public int[] cardUnlockLevel;

    // =======================================================================================
    // COMPONENT METHODS
    // =======================================================================================

    void Start()
    {
        mainScreen.MainScreenShown += Refresh;
        PlayFabMaster.Instance.CallAfterEverythingIsLoaded(Refresh);
    }

    void OnDestroy()
    {
        if (mainScreen != null) {
            mainScreen.MainScreenShown -= Refresh;
        }
    }

    // =======================================================================================
    // METHODS
    // =======================================================================================
    private void Refresh()
    {
        StartCoroutine(RefreshCoroutine());
    }

    private IEnumerator RefreshCoroutine()
    {
        // We\'ll give it one more frame
        yield return 0;
        int maxCardsInBuild = GetMaxBuildCards(PlayFabMaster.Instance.PlayerLevel);
        TriggerExclamationTriggered(PlayerCards.Instance.CardBuild.Count < maxCardsInBuild);
    }

    /// <summary>
    /// Counts the slots whose unlock level is at or below playerLvl, e.g. {1, 1, 3, 5} at level 3
    /// gives 3. An empty array gives 0, so the marker can never light.
    /// </summary>
    private int GetMaxBuildCards(int playerLvl)
    {
        int cardsCount = 0;

        for (int i = 0; i < cardUnlockLevel.Length; i++) {
            if (cardUnlockLevel[i] <= playerLvl) {
                cardsCount++;
            }
        }

        return cardsCount;
    }
}
