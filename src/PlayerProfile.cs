/*
 * Drives the player profile panel: ID, name with inline editing, experience bar, gender toggle,
 * next-update button, debug panel and bug-report sheet. Show loads every displayed value from
 * PlayFabMaster again on each call and puts the name back into display mode. EnableNameInput swaps
 * the label for a focused input filled with the current name; SubmitName sends the new name and
 * swaps back.
 */
using UnityEngine;
using UnityEngine.UI;

using PlayFab.ClientModels;


public class PlayerProfile : MonoBehaviour
{
    public GameObject panel;
    public Text playerNameText;
    public Text playerIDText;
    public InputField nameInput;
    public EnergyBar expBar;
    public GameObject nextUpdateButtonGO;
    public GameObject bugReportSendPanel;
    public GenderToggle genderToggle;


    #region Public Actions

    public void Show()
    {
        playerIDText.text = PlayFabMaster.Instance.PlayerID;
        playerNameText.gameObject.SetActive(true);
        nameInput.gameObject.SetActive(false);
        expBar.SetValueMin(0);
        // The int casts drop any fractional part, so 1250.7 becomes 1250.
        expBar.SetValueMax((int)PlayFabMaster.Instance.LevelExp);
        expBar.SetValueCurrent((int)PlayFabMaster.Instance.Exp);
        nextUpdateButtonGO.SetActive( PlayFabMaster.Instance.NextUpdateEnabled );
        genderToggle.SetGender( PlayFabMaster.Instance.IsLord );

        HideBugReportSendPanel();

        panel.SetActive( true );
    }

    public void Hide()
    {
        panel.SetActive( false );
    }

    public void EnableNameInput()
    {
        playerNameText.gameObject.SetActive( false );
        nameInput.gameObject.SetActive( true );

        nameInput.text = PlayFabMaster.Instance.PlayerName;
        nameInput.Select();
        nameInput.ActivateInputField();
    }

    public void SubmitName(string newName)
    {
        PlayFabMaster.Instance.UpdatePlayerName( newName );

        playerNameText.gameObject.SetActive( true );
        nameInput.gameObject.SetActive( false );
    }

    public void OpenDevPanel()
    {
        SRDebug.Instance.ShowDebugPanel( true );
    }

    public void OpenBugReport()
    {
        // The callback shows the sent-confirmation panel only on success; a failure hides it.
        SRDebug.Instance.ShowBugReportSheet( (bool success) => BugSent( success ), true, null );
    }

    private void BugSent(bool success)
    {
        bugReportSendPanel.SetActive( success );
    }

    public void HideBugReportSendPanel()
    {
        bugReportSendPanel.SetActive( false );
    }

    public void GenderToggleTapped()
    {
        // Flips the stored flag, then reads it back to redraw the toggle.
        PlayFabMaster.Instance.UpdateIsLord( !PlayFabMaster.Instance.IsLord );
        genderToggle.SetGender( PlayFabMaster.Instance.IsLord );
    }

    #endregion
}
