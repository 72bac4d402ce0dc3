using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One card (with how many the player holds) in a CardRarityView; a tap selects it. The object
/// takes the card's row name, so `send RAT_0 Tapped` picks it.
/// </summary>
public class CardSelector : MonoBehaviour
{
    public Text nameText;
    public Text countText;

    private CardDefinition card;

    public event Action<CardDefinition> Selected;

    public void Refresh(CardDefinition cd, int count)
    {
        card = cd;
        gameObject.name = cd.Type + "_" + cd.Lvl;
        nameText.text = CardDefinition.GetCardsName(cd) + " " + cd.Lvl;
        countText.text = "x" + count;
    }

    public void Clear()
    {
        card = null;
        nameText.text = string.Empty;
        countText.text = string.Empty;
    }

    public void Tapped()
    {
        if (card != null && Selected != null)
        {
            Selected(card);
        }
    }
}
