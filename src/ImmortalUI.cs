/*
 * Keeps one instance reachable through Instance and hooks its handlers onto Lantelin's static
 * events while it lives.
 */
using BrivaVia;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The panels and screens every scene shares, kept across scenes. The soft connection panel
/// follows Lantelin's busy state, and a PlayFab error reported through Lantelin shows the
/// connection error.
/// </summary>
public partial class ImmortalUI : MonoBehaviour
{
    private static ImmortalUI instance;
    public static ImmortalUI Instance { get { return instance; } }

    public LoginScreen loginScreen;
    public ConnectingPanel connectionPanel;
    public ConnectingPanel connectionSoftPanel;
    public ConnectionError connectionError;
    public NewDayPanel newDayPanel;
    public NewLevelPanel newLevelPanel;
    public ConfirmationScreen confirmationScreen;
    public StuffShopScreen stuffShopScreen;
    public PlayerView playerView;
    public CardSelectionScreen cardSelectionScreen;
    public TokenSelectionScreen tokenSelectionScreen;
    public TokenDescriptionScreen tokenDescriptionScreen;

    public GameObject loginMessagePanel;
    public Text loginMessageTitle;
    public Text loginMessageBody;

    void Awake()
    {
        // The last object to wake becomes Instance, and DontDestroyOnLoad keeps it, with the
        // panels it references, through scene loads.
        instance = this;
        DontDestroyOnLoad(gameObject);
        // Static events outlive scenes, so OnDestroy removes these handlers to stop them calling a
        // destroyed object.
        Lantelin.IsBusy += Busy;
        Lantelin.PlayFabError += PlayFabError;
    }

    void OnDestroy()
    {
        Lantelin.IsBusy -= Busy;
        Lantelin.PlayFabError -= PlayFabError;
        // Instance is cleared only while it still points here, so destroying an older copy does
        // not drop a newer one.
        if (instance == this)
        {
            instance = null;
        }
    }

    private void Busy(bool busy)
    {
        // Uses the soft panel, not connectionPanel, which backpack claims show and hide
        // themselves.
        if (busy)
        {
            connectionSoftPanel.Show();
        }
        else
        {
            connectionSoftPanel.Hide();
        }
    }

    private void PlayFabError()
    {
        PlayFabMaster.Instance.HandlePlayFabError();
    }
}
