/*
 * Lets the player put a card and a token into two slots, then either bind the token into the card
 * or strip all of the card's tokens back to the bag, each for a Dust price. Slot taps open
 * selection screens, and their callbacks refresh the slot and recompute button visibility, prices
 * and charged visuals. Action taps compare the cached price with the Dust balance, ask the
 * currency to subtract it, and wait behind the connection panel. Only a paid callback replaces the
 * card in the player's build or deck and starts a timed effect that refreshes the slots again.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections;
using UnityEngine.UI;
using ObscuredTypes = CodeStage.AntiCheat.ObscuredTypes;

public class CardImbueScreen : MonoBehaviour
{
    public GameObject panel;
    public ImbueCardSlot cardSlot;
    public ImbueTokenSlot tokenSlot;
    public GameObject imbueGO;
    public Text imbuePriceText;
    public GameObject removeGO;
    public Text removePriceText;

    /// <summary>
    /// The refresh methods cache these prices, and the tap and payment handlers read them later, so
    /// they match the slots only as of the last refresh; ObscuredInt keeps them masked in memory.
    /// </summary>
    private ObscuredTypes.ObscuredInt removePrice;
    private ObscuredTypes.ObscuredInt imbuePrice;

    public Button closeButton;

    #region INIT
    void Start()
    {
        cardSlot.TappedEvent += CardSlotTapped;
        tokenSlot.TappedEvent += TokenSlotTapped;
    }

    public void Show()
    {
        panel.SetActive(true);
    }

    /// <summary>
    /// Refreshing with no arguments empties both slots, hides both buttons and stops the charged-up
    /// sound, so the screen opens empty next time.
    /// </summary>
    public void Hide()
    {
        panel.SetActive(false);

        RefreshCardSlot();
        RefreshTokenSlot();
    }

    private void CardSlotTapped()
    {
        ImmortalUI.Instance.cardSelectionScreen.Show(CardSelectionOption.CardImbue(), CardChosen);
    }

    private void TokenSlotTapped()
    {
        ImmortalUI.Instance.tokenSelectionScreen.Show(TokenSelectionOption.All(), TokenChosen);
    }

    private void CardChosen(CardDefinition cd)
    {
        RefreshCardSlot(cd);
    }

    private void TokenChosen(TokenDefinition td)
    {
        RefreshTokenSlot(td);
    }
    #endregion

    #region IMBUE

    //COLAPSE - refreshes the screen to actual state
    private void RefreshCardSlot(CardDefinition cd = null)
    {
        cardSlot.Refresh(cd);

        // A card's capacity comes from its data row; with no card it is 0, which keeps canBeImbued
        // false.
        int tokenSlotCount = cardSlot.Definition != null ? CardDefinition.GetCardRow(cardSlot.Definition)._TokenSlots : 0;
        bool hasTokensInSlot = cardSlot.Definition != null && cardSlot.Definition.TokenDefinitions.Length > 0;
        // Imbuing needs both slots filled and a free token slot: a card with 2 slots and 1 token
        // qualifies, but one with 2 tokens does not.
        bool canBeImbued = cardSlot.Definition != null && tokenSlot.Definition != null && cardSlot.Definition.TokenDefinitions.Length < tokenSlotCount;

        removePrice = (ObscuredTypes.ObscuredInt)(hasTokensInSlot ? GetRemovePrice(cardSlot.Definition) : 0);
        removeGO.SetActive(hasTokensInSlot);
        removePriceText.text = "" + removePrice;

        imbuePrice = (ObscuredTypes.ObscuredInt)(canBeImbued ? GetImbuePrice(cardSlot.Definition, tokenSlot.Definition) : 0);
        imbueGO.SetActive(canBeImbued);
        imbuePriceText.text = "" + imbuePrice;

        // The charged visuals and looping sound follow the same flag as the imbue button, so a
        // card that has tokens but no free slot lights nothing.
        if (canBeImbued)
        {
            cardSlot.Charged = true;
            tokenSlot.Charged = true;

            AudioMaster.Instance.PlayChargedUp();
        }
        else
        {
            cardSlot.Charged = false;
            tokenSlot.Charged = false;

            AudioMaster.Instance.StopChargedUp();
        }
    }

    //COLAPSE - refreshes the screen to actual state
    private void RefreshTokenSlot(TokenDefinition td = null)
    {
        // Unlike RefreshCardSlot, this leaves the remove button and its price alone, since those
        // depend only on the card.
        tokenSlot.Refresh(td);

        int tokenSlotCount = cardSlot.Definition != null ? CardDefinition.GetCardRow(cardSlot.Definition)._TokenSlots : 0;
        bool canBeImbued = cardSlot.Definition != null && tokenSlot.Definition != null && cardSlot.Definition.TokenDefinitions.Length < tokenSlotCount;

        imbuePrice = (ObscuredTypes.ObscuredInt)(canBeImbued ? GetImbuePrice(cardSlot.Definition, tokenSlot.Definition) : 0);
        imbueGO.SetActive(canBeImbued);
        imbuePriceText.text = "" + imbuePrice;

        if (canBeImbued)
        {
            cardSlot.Charged = true;
            tokenSlot.Charged = true;

            AudioMaster.Instance.PlayChargedUp();
        }
        else
        {
            cardSlot.Charged = false;
            tokenSlot.Charged = false;

            AudioMaster.Instance.StopChargedUp();
        }
    }

    /// <summary>
    /// Takes half of the card's merge price plus the merge prices of all tokens already in it, read
    /// from the card in the slot: a card at 100 with tokens at 30 and 20 gives 150 * 0.5 = 75.
    /// </summary>
    private int GetRemovePrice(CardDefinition cd)
    {
        int CardMergePrice = CardDefinition.GetCardRow(cardSlot.Definition)._MergePrice;

        int TokenMergePrice = 0;
        foreach (var td in cardSlot.Definition.TokenDefinitions)
        {
            TokenMergePrice += TokenDefinition.GetTokenRow(td)._MergePrice;
        }

        return Mathf.RoundToInt((CardMergePrice + TokenMergePrice) * 0.5f);
    }

    /// <summary>
    /// Takes half the sum of the card's and the slotted token's merge prices: 100 and 40 give 70,
    /// and Mathf.RoundToInt sends an exact .5 to the even neighbour.
    /// </summary>
    private int GetImbuePrice(CardDefinition cd, TokenDefinition td)
    {
        int cardMergePrice = CardDefinition.GetCardRow(cardSlot.Definition)._MergePrice;
        int tokenMergePrice = TokenDefinition.GetTokenRow(tokenSlot.Definition)._MergePrice;
        return Mathf.RoundToInt((cardMergePrice + tokenMergePrice) * 0.5f);
    }

    /// <summary>
    /// Only this path asks for confirmation; with too little Dust it opens the shop instead of
    /// trying to pay.
    /// </summary>
    public void RemoveTokensTapped()
    {
        if (cardSlot.Definition != null && cardSlot.Definition.TokenDefinitions.Length > 0)
        {
            if (BrivaVia.Lantelin.Currency.Dust.Amount >= (int)removePrice)
            {
                ImmortalUI.Instance.confirmationScreen.Show(I2.Loc.ScriptLocalization.MM_Imbue.ReallyRemoveAllTokens, RemoveTokensConfirmed);
            }
            else
            {
                ImmortalUI.Instance.stuffShopScreen.Show();
            }
        }
    }

    private void RemoveTokensConfirmed()
    {
        // The balance is checked again because it may have changed while the confirmation was
        // open.
        if (BrivaVia.Lantelin.Currency.Dust.Amount >= (int)removePrice)
        {
            AudioMaster.Instance.PlayCashManipulation();
            ImmortalUI.Instance.connectionPanel.Show();

            // Payment is asynchronous: RemovePaid runs later with the outcome, and the connection
            // panel stays up until then.
            BrivaVia.Lantelin.Currency.Dust.SubtractCurrency(removePrice, RemovePaid);
        }
    }

    private void RemovePaid(bool paid)
    {
        // The panel is hidden whether or not payment went through; a failed payment leaves the
        // slots unchanged.
        ImmortalUI.Instance.connectionPanel.Hide();

        if (paid)
        {
            PerformRemoveTokens();
        }
    }

    #region REMOVE
    /// <summary>
    /// Builds a token-free copy of the card, returns the removed tokens to the bag, and puts the
    /// copy wherever the original lived, build or deck, so it stays in the same collection.
    /// </summary>
    private void PerformRemoveTokens()
    {
        CardDefinition cd = cardSlot.Definition;
        TokenDefinition[] tds = cd.TokenDefinitions;

        if (cd != null && tds.Length > 0)
        {
            CardDefinition removeCd = CardDefinition.RemoveTokens(cd);

            //Add tokens to the bag
            PlayerTokens.Instance.AddTokensInBag(tds, true);

            if (PlayerCards.Instance.IsCardFromBuild(cd))
            {
                PlayerCards.Instance.RemoveCardFromBuild(cd);
                PlayerCards.Instance.AddCardToBuild(removeCd, true);
            }
            else
            {
                PlayerCards.Instance.RemoveCardFromDeck(cd);
                PlayerCards.Instance.AddCardToDeck(removeCd, true);
            }

            StartCoroutine(RemoveEffectCoroutine(removeCd));
        }
        else
        {
            Debug.Log("Can not remove tokens from card.");
        }
    }

    //COLAPSE - merging effect in time with refreshing
    private IEnumerator RemoveEffectCoroutine(CardDefinition cd)
    {
        //Lock close button
        closeButton.interactable = false;

        //Turn off electric on imbue button
        RefreshTokenSlot();

        //Turn on lightnings for tokens and electric for card
        AudioMaster.Instance.PlayChargedUp();
        // RefreshTokenSlot has just emptied the token slot, which switched the charge off, so the
        // card's charge and the sound are turned back on for the effect alone.
        cardSlot.Charged = true;
        yield return new WaitForSeconds(0.5f);

        //Play merge sound
        AudioMaster.Instance.PlayMergeElectric();
        yield return new WaitForSeconds(0.1f);

        //Stop charged up sound
        AudioMaster.Instance.StopChargedUp();
        // After this wait, about 1.1 s in (0.5 + 0.1 + 0.5), the slot shows the new card; with the
        // token slot empty, that refresh drops the charge and stops the sound.
        yield return new WaitForSeconds(0.5f);

        //Turn off token model
        RefreshCardSlot(cd);
        cardSlot.electricShockEffect.Play();

        //Unlock close button
        closeButton.interactable = true;

        // The close button stays locked only until the card is swapped; the break effects still
        // play 0.2 s later.
        yield return new WaitForSeconds(0.2f);

        //Play card break effect
        cardSlot.cardPuffEffect.Play();
        cardSlot.cardBreakEffect.Play();
    }
    #endregion

    /// <summary>
    /// Unlike removal, there is no confirmation: with enough Dust the payment starts at once,
    /// otherwise the shop opens.
    /// </summary>
    public void ImbueTokensTapped()
    {
        if (cardSlot.Definition != null && tokenSlot.Definition != null)
        {
            if (BrivaVia.Lantelin.Currency.Dust.Amount >= (int)imbuePrice)
            {
                AudioMaster.Instance.PlayCashManipulation();
                ImmortalUI.Instance.connectionPanel.Show();

                BrivaVia.Lantelin.Currency.Dust.SubtractCurrency(imbuePrice, ImbuePaid);
            }
            else
            {
                ImmortalUI.Instance.stuffShopScreen.Show();
            }
        }
    }

    private void ImbuePaid(bool paid)
    {
        ImmortalUI.Instance.connectionPanel.Hide();

        if (paid)
        {
            PerformImbue();
        }
    }

    #region IMBUE
    /// <summary>
    /// Creates the card with the token added, takes that token out of the bag, and replaces the
    /// original with the new card in its build or deck.
    /// </summary>
    private void PerformImbue()
    {
        CardDefinition cd = cardSlot.Definition;
        TokenDefinition td = tokenSlot.Definition;

        if (cd != null && td != null)
        {
            CardDefinition upCd = CardDefinition.AddToken(cd, td);

            //Remove token from the bag
            PlayerTokens.Instance.RemoveTokenFromBag(td, true);

            if(PlayerCards.Instance.IsCardFromBuild(cd))
            {
                PlayerCards.Instance.RemoveCardFromBuild(cd);
                PlayerCards.Instance.AddCardToBuild(upCd, true);
            }
            else
            {
                PlayerCards.Instance.RemoveCardFromDeck(cd);
                PlayerCards.Instance.AddCardToDeck(upCd, true);
            }

            StartCoroutine(ImbueEffectCoroutine(upCd));
        }
        else
        {
            Debug.Log("Imbue can not be performed. Card, Token or both are missing!");
        }
    }

    //COLAPSE - Imbue effect in time with refreshing
    private IEnumerator ImbueEffectCoroutine(CardDefinition cd)
    {
        //Lock close button
        closeButton.interactable = false;

        //Turn off ImbueButton
        imbueGO.SetActive(false);

        //Turn on lightnings for tokens and electric for card
        yield return new WaitForSeconds(0.3f);
        AudioMaster.Instance.PlayMergeElectric();
        yield return new WaitForSeconds(0.1f);

        //Stop audio sound
        AudioMaster.Instance.StopChargedUp();
        // About 0.9 s in (0.3 + 0.1 + 0.5), the card slot shows the imbued card while the token
        // slot still holds the token, so that refresh may relight the imbue button if the card
        // still has room.
        yield return new WaitForSeconds(0.5f);

        //Turn off token model
        RefreshCardSlot(cd);
        tokenSlot.ShowLightningEffect();
        tokenSlot.electricShockEffect.Play();
        cardSlot.electricShockEffect.Play();

        //Unlock close button
        closeButton.interactable = true;

        // The token slot is cleared after this 0.2 s pause, which hides the imbue button and stops
        // the charge again.
        yield return new WaitForSeconds(0.2f);

        //Play aura effect
        cardSlot.cardAuraEffect.Play();
        cardSlot.cardPuffEffect.Play();
        tokenSlot.cardPuffEffect.Play();

        //Turn off token model
        RefreshTokenSlot();

        // The aura runs for 2 s before it is stopped.
        yield return new WaitForSeconds(2);

        //Stop card aura
        cardSlot.cardAuraEffect.Stop();
    }
    #endregion
    #endregion
}
