/*
 * Gives one scene-surviving CardFactory through Instance, and holds the card set and the configs
 * that are looked up by type string. Making and destroying the card objects is done in the other
 * part of this partial class.
 */
using UnityEngine;

/// <summary>
/// Holds the card set and the per-type configs (portrait, ability icon), and makes and destroys
/// the card objects.
/// </summary>
public partial class CardFactory : MonoBehaviour
{
    private static CardFactory instance;
    public static CardFactory Instance { get { return instance; } }

    public CardSet cardSet = new CardSet();
    public CardConfig[] cardConfigs;
    public AbilityConfig[] abilityConfigs;

    void Awake()
    {
        // Each Awake overwrites the instance, so the last factory to wake becomes Instance.
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    void OnDestroy()
    {
        // The field is cleared only when it still points at this object, so a destroyed second
        // factory does not wipe the live one.
        if (instance == this)
        {
            instance = null;
        }
    }

    public CardConfig GetCardConfigByType(string type)
    {
        foreach (CardConfig config in cardConfigs)
        {
            if (config.type == type)
            {
                return config;
            }
        }
        // The first config whose type matches is returned. A miss logs an error and returns null,
        // so callers must handle null.
        Debug.LogError("CardFactory - no CardConfig for type " + type);
        return null;
    }

    public AbilityConfig GetAbilityConfigByType(string type)
    {
        foreach (AbilityConfig config in abilityConfigs)
        {
            if (config.type == type)
            {
                return config;
            }
        }
        // Unlike card configs, a missing ability config returns null without logging.
        return null;
    }
}
