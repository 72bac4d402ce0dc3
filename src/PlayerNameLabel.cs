/*
 * Keeps a Text component showing the player name. While enabled, it listens to PlayFabMaster's
 * PlayerNameChangedEvent, which carries the new name, and writes that name into the text;
 * disabling stops listening. Register also writes the current name at once, so the label is
 * correct after every enable.
 */
using BrivaVia;
using UnityEngine;
using UnityEngine.UI;

public class PlayerNameLabel : MonoBehaviour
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
        PlayFabMaster.Instance.PlayerNameChangedEvent += Refresh;
        Refresh(PlayFabMaster.Instance.PlayerName);
    }

    private void Unregister()
    {
        if (PlayFabMaster.Instance != null) {
            PlayFabMaster.Instance.PlayerNameChangedEvent -= Refresh;
        }
    }

    private void Refresh(string name)
    {
        // The event passes the name as its argument, so no lookup on PlayFabMaster is needed here.
        Label.text = name;
    }

}
