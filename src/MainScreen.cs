/*
 * Controls the main screen's sale banner and link-Facebook prompt. After player data loads it asks
 * whether Facebook is linked and hides the prompt if so; Show applies that cached answer again,
 * sets the banner from the sale state and raises MainScreenShown.
 */
using UnityEngine;

using static BrivaVia.Lantelin;

public class MainScreen : MonoBehaviour
{
    public event System.Action MainScreenShown;


    public GameObject gemsSaleBannerGO;
    public GameObject linkFacebookGO;
    
    /// <summary>
    /// Starts true so the prompt stays hidden until the linked check answers false.
    /// </summary>
    private bool facebookLinked = true;



    private void Start()
    {
        facebookLinked = true;

        PlayFabMaster.Instance.CallAfterEverythingIsLoaded( RefreshFB );
    }



    #region Refresh

    private void RefreshFB()
    {
        Account.LinkerFacebook.IsFacebookLinked( IsFacebookLinked );
    }

    private void IsFacebookLinked(bool linked)
    {
        facebookLinked = linked;
        linkFacebookGO.SetActive(!facebookLinked);
    }

    #endregion


    #region Public Actions

    public void Show()
    {
        gemsSaleBannerGO.SetActive( PlayFabMaster.Instance.IsSaleOn() );
        linkFacebookGO.SetActive( !facebookLinked);

        if(MainScreenShown != null)
        {
            MainScreenShown();
        }
    }

    public void Hide()
    {

    }

    #endregion
}
