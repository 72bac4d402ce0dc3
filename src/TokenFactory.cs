/*
 * A singleton that survives scene loads and holds the token configs and the preview prefab. It
 * finds a config by its type string and creates token previews whose table row comes from a
 * definition's type and level.
 */
using System;
using Google2u;
using UnityEngine;

/// <summary>
/// Holds the token set and the per-type token configs, and makes and destroys token objects.
/// </summary>
public class TokenFactory : MonoBehaviour
{
    private static TokenFactory instance;
    public static TokenFactory Instance { get { return instance; } }

    public TokenSet tokenSet = new TokenSet();
    public TokenConfig[] tokenConfigs;
    public TokenPreview tokenPrefab;

    void Awake()
    {
        // The most recently awakened factory becomes the instance; OnDestroy clears it only while
        // it is still this one.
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

    public TokenConfig GetTokenConfigByType(string type)
    {
        foreach (TokenConfig config in tokenConfigs)
        {
            // A linear search returns the first match; an unknown type logs an error and returns
            // null.
            if (config.type == type)
            {
                return config;
            }
        }
        Debug.LogError("TokenFactory - no TokenConfig for type " + type);
        return null;
    }

    public TokenPreview CreateToken(TokenDefinition td, Transform parent)
    {
        TokenPreview token = Instantiate(tokenPrefab);
        token.transform.SetParent(parent, false);
        // The row name is Type_Lvl: type SWIFTNESS at level 0 gives SWIFTNESS_0, and Enum.Parse
        // throws if no row has that name.
        token.RowID = (Tokens.rowIds)Enum.Parse(typeof(Tokens.rowIds), td.Type + "_" + td.Lvl);
        return token;
    }

    public void DestroyToken(GameObject token)
    {
        Destroy(token);
    }
}
