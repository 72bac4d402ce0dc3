/*
 * Keeps a Text component showing the player level. While enabled, it listens to PlayFabMaster's
 * PlayerLevelChanged event, which carries the new level, and writes that level into the text;
 * disabling stops listening. Register also writes the current level at once, so the label is
 * correct after every enable.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerLevelLabel : MonoBehaviour
{
    // =======================================================================================
    // PROPERTIES
    // =======================================================================================

    private Text label;
    /// <summary>
    /// Needs a Text on the same GameObject. The first successful lookup is cached.
    /// </summary>
    private Text Label
    {
        get {
            if (label == null) {
                label = GetComponent<Text>();
            }
            return label;
        }
    }

    // =======================================================================================
    // COMPONENT METHODS
    // =======================================================================================

    void OnEnable()
    {
        Register();
    }
    void OnDisable()
    {
        Unregister();
    }

    // =======================================================================================
    // METHODS
    // =======================================================================================

    private void Register()
    {
        PlayFabMaster.Instance.PlayerLevelChanged += Refresh;
        Refresh(PlayFabMaster.Instance.PlayerLevel);
    }

    private void Unregister()
    {
        if (PlayFabMaster.Instance != null) {
            PlayFabMaster.Instance.PlayerLevelChanged -= Refresh;
        }
    }

    private void Refresh(int lvl)
    {
        // Concatenating with an empty string turns the number into text, e.g. 12 becomes "12".
        Label.text = string.Empty + lvl;
    }

}
