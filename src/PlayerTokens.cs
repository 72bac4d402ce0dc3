/*
 * Holds the tokens in the player's bag as one list in a singleton that survives scene loads. Load
 * replaces the list from a serialized string. Each add or remove changes the list in memory and,
 * when save is true, writes the whole list back through dataSaver. AddTokenInBag saves by default,
 * while the other methods save only when asked.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The tokens in the player's bag, read from their saved string and saved through
/// PlayFabDataSaver when asked.
/// </summary>
public class PlayerTokens : MonoBehaviour
{
    public PlayFabDataSaver dataSaver;

    private static PlayerTokens instance;
    public static PlayerTokens Instance { get { return instance; } }

    public List<TokenDefinition> TokensInBag { get; private set; } = new List<TokenDefinition>();

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }

    public void Load(string tokensInBag)
    {
        TokensInBag = TokenSerializer.DeserializeTokens(tokensInBag);
    }

    public void AddTokenInBag(TokenDefinition td, bool save = true)
    {
        TokensInBag.Add(td);
        if (save)
        {
            SaveTokensInBag();
        }
    }

    public void AddTokensInBag(TokenDefinition[] tds, bool save)
    {
        TokensInBag.AddRange(tds);
        if (save)
        {
            SaveTokensInBag();
        }
    }

    public void RemoveTokenFromBag(TokenDefinition td, bool save)
    {
        // Only the first equal token is removed; a token that is not in the bag changes nothing,
        // but the list is still saved when save is true.
        TokensInBag.Remove(td);
        if (save)
        {
            SaveTokensInBag();
        }
    }

    public void RemoveTokensFromBag(List<TokenDefinition> tds, bool save)
    {
        foreach (TokenDefinition td in tds)
        {
            // Each entry in tds removes one copy, so a token listed twice removes two copies if
            // the bag holds two.
            TokensInBag.Remove(td);
        }
        if (save)
        {
            SaveTokensInBag();
        }
    }

    public void SaveTokensInBag()
    {
        dataSaver.UpdateTokensInBagString(TokenSerializer.SerializeTokens(TokensInBag));
    }
}
