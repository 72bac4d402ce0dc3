/*
 * Keeps the player's cards in two lists held by a singleton that survives scene loads. The build
 * is capped at eight cards and the deck has no cap. Load replaces both lists from serialized
 * strings. The add and move methods change the lists in memory and, when save is true, write each
 * changed list back through dataSaver as a serialized string. A move removes the card from one
 * list first and adds it to the other only if that removal found it. The remove methods never
 * save, so a later Save call is needed to keep their changes.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's cards: the build (at most MaxBuildCards, in slot order) and the deck (all other
/// cards). Both are read from their saved strings and saved through PlayFabDataSaver when asked.
/// </summary>
public class PlayerCards : MonoBehaviour
{
    /// <summary>
    /// AddCardToBuild and MoveCardFromDeckToBuild both check this cap and refuse, with a warning,
    /// once the build's Count reaches it.
    /// </summary>
    private const int MaxBuildCards = 8;

    public PlayFabDataSaver dataSaver;

    private static PlayerCards instance;
    public static PlayerCards Instance { get { return instance; } }

    public List<CardDefinition> CardBuild { get; private set; } = new List<CardDefinition>();
    public List<CardDefinition> CardDeck { get; private set; } = new List<CardDefinition>();

    void Awake()
    {
        // Each Awake takes over the static instance, and DontDestroyOnLoad keeps this object
        // through later scene loads.
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    void OnDestroy()
    {
        // The static is cleared only when it still points at this object, so destroying an older
        // copy does not clear a newer one.
        if (instance == this)
        {
            instance = null;
        }
    }

    public void Load(string cardDeck, string cardBuild)
    {
        // New list objects replace the old ones, so any list reference taken earlier keeps the old
        // contents.
        CardDeck = CardSerializer.DeserializeCards(cardDeck);
        CardBuild = CardSerializer.DeserializeCards(cardBuild);
    }

    public void AddCardToBuild(CardDefinition cd, bool save)
    {
        if (CardBuild.Count >= MaxBuildCards)
        {
            Debug.LogWarning("PlayerCards - the build is full");
            return;
        }
        CardBuild.Add(cd);
        if (save)
        {
            SaveCardBuild();
        }
    }

    public void AddCardToDeck(CardDefinition cd, bool save)
    {
        CardDeck.Add(cd);
        if (save)
        {
            SaveCardDeck();
        }
    }

    public void AddCardsToDeck(List<CardDefinition> cds, bool save)
    {
        CardDeck.AddRange(cds);
        if (save)
        {
            SaveCardDeck();
        }
    }

    public void RemoveCardFromBuild(CardDefinition cd)
    {
        // List.Remove drops only the first equal entry, and nothing is saved here.
        CardBuild.Remove(cd);
    }

    public void RemoveCardFromDeck(CardDefinition cd)
    {
        CardDeck.Remove(cd);
    }

    public void RemoveCardsFromDeck(CardDefinition cd, int count)
    {
        // Each pass removes one matching copy, and a pass that finds none does nothing: with 3
        // copies and count 5, the deck loses 3.
        for (int i = 0; i < count; i++)
        {
            CardDeck.Remove(cd);
        }
    }

    public void MoveCardFromBuildToDeck(CardDefinition cd, bool save)
    {
        // The card is added to the deck only when it was really in the build; when save is true,
        // both lists are saved even if nothing moved.
        if (CardBuild.Remove(cd))
        {
            CardDeck.Add(cd);
        }
        if (save)
        {
            SaveCardBuild();
            SaveCardDeck();
        }
    }

    /// <summary>
    /// Puts a deck card into the build at the slot's position (or last, when the slots before it
    /// are empty). A full build takes no more cards.
    /// </summary>
    public void MoveCardFromDeckToBuild(CardDefinition cd, int slotIndex, bool save)
    {
        if (CardBuild.Count >= MaxBuildCards)
        {
            Debug.LogWarning("PlayerCards - the build is full");
            return;
        }
        if (CardDeck.Remove(cd))
        {
            // Clamp keeps the index within 0..Count: with 3 cards in the build, slotIndex 6
            // becomes 3 and the card goes last.
            CardBuild.Insert(Mathf.Clamp(slotIndex, 0, CardBuild.Count), cd);
        }
        if (save)
        {
            SaveCardBuild();
            SaveCardDeck();
        }
    }

    public int GetNumberOfCardsInDeck(CardDefinition cd)
    {
        // Counts the deck entries that Equals the given card; the result is 0 when there are none.
        return CardDeck.FindAll(card => card.Equals(cd)).Count;
    }

    public bool IsCardFromBuild(CardDefinition cd)
    {
        return CardBuild.Contains(cd);
    }

    public void SaveCardBuild()
    {
        // dataSaver must be assigned before any save call.
        dataSaver.UpdateCardBuildString(CardSerializer.SerializeCards(CardBuild));
    }

    public void SaveCardDeck()
    {
        dataSaver.UpdateCardDeckString(CardSerializer.SerializeCards(CardDeck));
    }
}
