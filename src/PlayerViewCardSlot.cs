using UnityEngine;

/// <summary>
/// A slot showing one card of another player's build.
/// </summary>
public class PlayerViewCardSlot : MonoBehaviour
{
    private GameObject card;

    public void SetCard(CardDefinition cd)
    {
        Clear();
        card = CardFactory.Instance.CreateCard(cd, transform).gameObject;
    }

    public void Clear()
    {
        if (card != null)
        {
            CardFactory.Instance.DestroyCard(card);
            card = null;
        }
    }
}
