/*
 * Makes card objects from the prefabs for a card definition and destroys them. A preview gets the
 * card's row id and tokens, while a battle card gets the whole definition.
 */
using UnityEngine;

/// <summary>
/// Making card objects from the prefabs.
/// </summary>
public partial class CardFactory
{
    public CardPreview cardPrefab;
    public BattleCard battleCardPrefab;

    public CardPreview CreateCard(CardDefinition cd, Transform parent)
    {
        CardPreview card = Instantiate(cardPrefab);
        // Passing false keeps the prefab's local position, rotation and scale under the new parent
        // instead of keeping its world placement.
        card.transform.SetParent(parent, false);
        card.RowID = CardDefinition.GetCardRowID(cd);
        card.Tokens = cd.TokenDefinitions;
        return card;
    }

    public void DestroyCard(GameObject card)
    {
        Destroy(card);
    }

    public BattleCard CreateBattleCard(CardDefinition cd, Transform parent = null)
    {
        BattleCard card = Instantiate(battleCardPrefab);
        // The parent is optional here; without one the battle card stays at the scene root until
        // the caller places it.
        if (parent != null)
        {
            card.transform.SetParent(parent, false);
        }
        card.CardDefinition = cd;
        return card;
    }

    public void DestroyBattleCard(GameObject card)
    {
        Destroy(card);
    }
}
