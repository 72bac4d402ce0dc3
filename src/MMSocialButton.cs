/*
 * Shows the chat client's connection state on a button by toggling the not-connected and
 * connecting markers and tinting its images. A coroutine polls every quarter second until the
 * client reports initialized, then refreshes once more and stops. Tapping opens the social screen
 * when the client is initialized, or starts a connection and restarts polling when no connection
 * is under way.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class MMSocialButton : MonoBehaviour
{
    public Image[] images;
    public Color connectedColor;
    public Color notConnectedColor;
    public GameObject notConnectedGO;
    public GameObject connectingGO;



    private void Start()
    {
        StartCoroutine(RefreshCoroutine());
    }

    private IEnumerator RefreshCoroutine()
    {
        while( !ChatClientPhotonManager.Instance.Initialized )
        {
            Refresh();

            yield return new WaitForSeconds(0.25f);
        }

        Refresh();
    }



    private void Refresh()
    {
        if( ChatClientPhotonManager.Instance.Initialized )
        {
            notConnectedGO.SetActive(false);
            connectingGO.SetActive(false);

            TintImages(connectedColor);
        }
        else if( ChatClientPhotonManager.Instance.Connecting )
        {
            notConnectedGO.SetActive(false);
            connectingGO.SetActive(true);

            TintImages(notConnectedColor);
        }
        else
        {
            notConnectedGO.SetActive(true);
            connectingGO.SetActive(false);

            TintImages(connectedColor);
        }
    }

    private void TintImages(Color color)
    {
        foreach( Image image in images )
        {
            image.color = color;
        }
    }

    #region Actions

    public void Tapped()
    {
        if( ChatClientPhotonManager.Instance.Initialized )
        {
            MMManager.Instance.LoadSocial();
        }
        else if( !ChatClientPhotonManager.Instance.Connecting )
        {
            ChatClientPhotonManager.Instance.Connect();

            // If the polling from Start is still running, this adds a second loop beside it; each
            // ends on its own once the client is initialized.
            StartCoroutine(RefreshCoroutine());
        }  
    }

    #endregion
}
