/*
 * One input slot of the merge screen: it shows a preview of the chosen card or a prompt, toggles
 * the charged electricity visual, and raises TappedEvent for the owning screen, which subscribes
 * in its Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class CardInput : MonoBehaviour
{
    public Transform cardHolder;
    public GameObject chooseCardText;

    private CardPreview cardPreview;

    public GameObject electricityGO;
    public Lightning.LightningObject lightning;
    public Transform lightningTarget;

    private bool charged;

    public CardDefinition InputCard
    {
        get;
        private set;
    }

    public bool Charged
    {
        get
        {
            return charged;
        }

        set
        {
            charged = value;
            electricityGO.SetActive(charged);
        }
    }

    public void ShowMergeEffect()
    {
        lightning.Show(lightningTarget);        
    }

    /// <summary>
    /// Destroys any previous preview first, so each call leaves at most one card in the holder;
    /// passing null empties the slot and shows the prompt.
    /// </summary>
    public void Refresh(CardDefinition cd = null)
    {
        Clear();

        InputCard = cd;

        if (InputCard == null)
        {
            chooseCardText.SetActive(true);
        }
        else
        {
            cardPreview = CardFactory.Instance.CreateCard(InputCard, cardHolder);

            chooseCardText.SetActive(false);
        }
    }

    private void Clear()
    {
        if (cardPreview != null)
        {
            CardFactory.Instance.DestroyCard(cardPreview.gameObject);
        }

        cardPreview = null;
        InputCard = null;
    }

    public event System.Action TappedEvent;

    public void Tapped()
    {
        if (TappedEvent != null)
        {
            TappedEvent();
        }
    }
}
