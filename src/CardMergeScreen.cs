/*
 * Merges three copies of one deck card into a higher-level card for a Dust price, optionally as
 * many times as the copy count allows. Choosing a card fills the input slots, decides whether a
 * merge is possible and caches the price. Merge pays through the currency callback, and only a
 * paid result removes the copies, adds the new cards, saves the deck and plays a timed effect. The
 * bulk toggle is locked while payment is pending, so the count behind the cached price cannot
 * switch.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;
using ObscuredTypes = CodeStage.AntiCheat.ObscuredTypes;

public class CardMergeScreen : MonoBehaviour
{
    public GameObject panel;

    public GameObject mergeButton;
    public Text mergePriceText;
    public Text mergeButtonCountText;

    public Transform outputCardHolder;
    private CardPreview outputCardPreview;

    public CardInput[] cardInputs;

    private ObscuredTypes.ObscuredInt mergePrice;

    public ParticleSystem electricShockEffect;
    public ParticleSystem cardAuraEffect;
    public ParticleSystem cardPuffEffect;

    public Button closeButton;
    public Toggle bulkToggle;

    #region INIT
    void Start()
    {
        foreach (CardInput cInput in cardInputs)
        {
            cInput.TappedEvent += ChooseInputCards;
        }
    }

    public void Show()
    {
        RefreshInput(null, bulkToggle.isOn);
        RefreshOutput(null);

        panel.SetActive(true);
    }

    public void Hide()
    {
        panel.SetActive(false);

        RefreshInput(null, bulkToggle.isOn);
        RefreshOutput(null);
    }
    #endregion

    //COLAPSE - refreshes the screen to actual state
    private void RefreshInput(CardDefinition cd, bool bulkForge)
    {
        // A null card clears every slot and disables merging; otherwise the deck count decides
        // both how many slots show the card and whether 3 copies exist.
        bool canBeMerged = false;

        int numberOfCards = PlayerCards.Instance.GetNumberOfCardsInDeck(cd);

        if (cd == null)
        {
            foreach (CardInput cInput in cardInputs)
            {
                cInput.Refresh();
            }

            canBeMerged = false;
        }
        else
        {
            canBeMerged = numberOfCards >= 3;

            for (int i = 0; i < cardInputs.Length; i++)
            {
                // Slots fill in order up to the copy count: 2 copies with 3 slots show the card
                // twice and leave the last slot empty.
                cardInputs[i].Refresh(i < numberOfCards ? cd : null);
            }
        }

        foreach (CardInput cInput in cardInputs)
        {
            cInput.Charged = canBeMerged;
        }

        mergeButton.SetActive(canBeMerged);

        if (canBeMerged)
        {
            int iter = 1;
            if(bulkForge)
            {
                // Bulk mode merges every full group of three: 10 copies give 10 / 3 = 3 merges.
                iter = numberOfCards / 3;
            }
            // Slot 0 always holds the card here, since merging needs 3 copies; 3 merges at a row
            // price of 50 cost 150.
            mergePrice = (ObscuredTypes.ObscuredInt)(iter * CardDefinition.GetCardRow(cardInputs[0].InputCard)._MergePrice);
            mergePriceText.text = "" + mergePrice;

            mergeButtonCountText.text = iter + "x";

            //Play charged Up audio
            AudioMaster.Instance.PlayChargedUp();
        }
        else
        {
            //Stop audio charged up
            AudioMaster.Instance.StopChargedUp();
        }
    }

    private void RefreshOutput(CardDefinition cd)
    {
        if (outputCardPreview != null)
        {
            CardFactory.Instance.DestroyCard(outputCardPreview.gameObject);
            outputCardPreview = null;
        }

        if (cd != null)
        {
            outputCardPreview = CardFactory.Instance.CreateCard(cd, outputCardHolder);
        }
    }

    public void ChooseInputCards()
    {
        ImmortalUI.Instance.cardSelectionScreen.Show(CardSelectionOption.CardMerge(), CardChosen);
    }

    private void CardChosen(CardDefinition cd)
    {
        RefreshInput(cd, bulkToggle.isOn);
            RefreshOutput(null);
    }

    /// <summary>
    /// Pays the price cached by the last RefreshInput, which BulkToggled and CardChosen keep
    /// current.
    /// </summary>
    public void Merge()
    {
        if (BrivaVia.Lantelin.Currency.Dust.Amount >= (int)mergePrice)
        {
            AudioMaster.Instance.PlayCashManipulation();
            ImmortalUI.Instance.connectionPanel.Show();
            bulkToggle.interactable = false;


            BrivaVia.Lantelin.Currency.Dust.SubtractCurrency(mergePrice, DustPricePaid);
            
        }
        else
        {
            ImmortalUI.Instance.stuffShopScreen.Show();
        }
    }

    public void BulkToggled(bool isOn)
    {
        RefreshInput(cardInputs[0].InputCard, isOn);
    }

    private void DustPricePaid(bool paid)
    {
        ImmortalUI.Instance.connectionPanel.Hide();

        if (paid)
        {
            PerformMerge();
        }

        // Re-enabled after any outcome, paid or not.
        bulkToggle.interactable = true;
    }

    #region MERGE
    private void PerformMerge()
    {
        // The count is read again from the deck instead of taken from the refresh, and the merge
        // proceeds only with at least 3 copies.
        int numberOfCards = PlayerCards.Instance.GetNumberOfCardsInDeck(cardInputs[0].InputCard);

        bool enoughInput = numberOfCards >= 3;

        //Check if there are enough input cards
        if (enoughInput)
        {
            int iteration = 1;
            if(bulkToggle.isOn)
            {
                iteration = numberOfCards / 3;
            }

            System.Collections.Generic.List<CardDefinition> upCdList = new System.Collections.Generic.List<CardDefinition>();

            for (int i = 0; i < iteration; i++)
            {
                upCdList.Add(CardDefinition.HigherLvl(cardInputs[0].InputCard));
            }

            // Each merge consumes three copies: 3 merges remove 9 of 10 copies and add 3
            // higher-level cards, leaving 1 original.
            PlayerCards.Instance.RemoveCardsFromDeck(cardInputs[0].InputCard, iteration*3);
            PlayerCards.Instance.AddCardsToDeck(upCdList, false);

            PlayerCards.Instance.SaveCardDeck();

            //Counting merged cards
            BrivaVia.Lantelin.Stats.cardsMerged.Add(iteration);

            // Only the first output card is shown in the output slot, even after a bulk merge.
            StartCoroutine(MergeEffectCoroutine(upCdList[0]));
        }
        else
        {
            Debug.LogWarning("Some input card is missing! Can not merge!");
        }
    }

    //COLAPSE - merging effect in time with refreshing
    private IEnumerator MergeEffectCoroutine(CardDefinition outputCard)
    {
        //Lock close button
        closeButton.interactable = false;

        //Turn off MergeButton
        mergeButton.SetActive(false);

        yield return new WaitForSeconds(0.2f);

        //Play merge sound
        AudioMaster.Instance.PlayMergeElectric();
        yield return new WaitForSeconds(0.1f);

        //Stop audio charged up
        AudioMaster.Instance.StopChargedUp();
        // About 0.8 s in (0.2 + 0.1 + 0.5), the inputs flash and the output card appears; the
        // close button stays locked until then.
        yield return new WaitForSeconds(0.5f);

        //Turn off cards in input
        foreach (CardInput cInput in cardInputs)
        {
            cInput.ShowMergeEffect();
        }
        RefreshOutput(outputCard);
        electricShockEffect.Play();

        //Unlock close button
        closeButton.interactable = true;

        yield return new WaitForSeconds(0.2f);

        //Play card all effect
        cardPuffEffect.Play();
        // After the puff, RefreshInput with null empties the inputs and stops the charged sound,
        // and the aura stops 2 s later.
        cardAuraEffect.Play();

        //Show input
        RefreshInput(null, bulkToggle.isOn);

        yield return new WaitForSeconds(2);

        //Stop card aura
        cardAuraEffect.Stop();
    }

    #endregion
}
