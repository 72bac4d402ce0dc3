/*
 * Shows a panel describing the next update, with a progress bar whose range is fixed at 0 to 100.
 */
using UnityEngine;
using UnityEngine.UI;

using PlayFab.ClientModels;


public class NextUpdatePanel : MonoBehaviour
{
    public GameObject panel;
    public Text descriptionText;
    public EnergyBar progressBar;



    #region Public Actions

    public void Show()
    {
        descriptionText.text = PlayFabMaster.Instance.NextUpdateDescription;
        progressBar.valueMin = 0;
        progressBar.valueMax = 100;
        // Progress is multiplied by 100 and rounded, so 0.427 shows as 43.
        progressBar.valueCurrent = Mathf.RoundToInt( PlayFabMaster.Instance.NextUpdateProgress * 100.0f );

        panel.SetActive( true );
    }

    public void Hide()
    {
        panel.SetActive( false );
    }

    #endregion

}
