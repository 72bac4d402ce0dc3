/*
 * Fills the text fields with a player's name, their level and one line for each card in their
 * build string, giving the card's name and level, then shows the panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Another player's name, level and the cards of their build string.
/// </summary>
public class PlayerView : MonoBehaviour
{
    public GameObject panel;
    public Text nameText;
    public Text levelText;
    public Text cardsText;

    public void Show(string playerName, int level, string cardBuild)
    {
        nameText.text = playerName;
        levelText.text = "" + level;

        List<string> cards = new List<string>();
        // The build string is decoded with the same serializer PlayerCards uses, and an empty
        // result leaves cardsText empty.
        foreach (CardDefinition cd in CardSerializer.DeserializeCards(cardBuild))
        {
            cards.Add(CardDefinition.GetCardsName(cd) + " " + cd.Lvl);
        }
        cardsText.text = string.Join("\n", cards);

        panel.SetActive(true);
    }

    public void Hide()
    {
        panel.SetActive(false);
    }
}
