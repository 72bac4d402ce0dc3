/*
 * Card slot of the imbue screen: it holds the chosen card definition, shows its preview or a
 * prompt, toggles the charged visual, exposes the particle effects the screen plays, and forwards
 * taps through TappedEvent.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImbueCardSlot : MonoBehaviour
{
    public Transform cardHolder;
    public GameObject chooseCardText;

    private CardPreview cardPreview;

    public GameObject electricityGO;
    public ParticleSystem electricShockEffect;
    public ParticleSystem cardAuraEffect;
    public ParticleSystem cardPuffEffect;
    public ParticleSystem cardBreakEffect;
    private bool charged;

    public CardDefinition Definition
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

    /// <summary>
    /// Clears first and destroys the old preview, so at most one preview sits in the holder; null
    /// leaves the slot empty with the prompt shown.
    /// </summary>
    public void Refresh(CardDefinition cd = null)
    {
        Clear();

        Definition = cd;

        if (Definition == null)
        {
            chooseCardText.SetActive(true);
        }
        else
        {
            cardPreview = CardFactory.Instance.CreateCard(Definition, cardHolder);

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
        Definition = null;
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
