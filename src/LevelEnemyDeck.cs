/*
 * Builds a new list of card definitions from the enemy cards, skipping any whose own GameObject is
 * inactive; an empty array gives an empty list.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelEnemyDeck : MonoBehaviour
{
    public CardDefinitionConfig[] enemyCards;

    public List<CardDefinition> GetEnemyCardsDefinitions()
    {
        List<CardDefinition> cards = new List<CardDefinition>();

        foreach (var card in enemyCards)
        {
            if(card.gameObject.activeSelf)
                cards.Add(card.GetCardDefinition());
        }

        return cards;
    }
}
