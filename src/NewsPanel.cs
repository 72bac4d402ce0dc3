/*
 * Shows the newest PlayFab title news item once per player, unless PlayerData already marks it as
 * shown. Start requests a single item; the success callback fills the panel and sets that flag,
 * while an empty list or a failure only logs.
 */
using UnityEngine;
using UnityEngine.UI;

using PlayFab.ClientModels;

using PlayFab;


public class NewsPanel : MonoBehaviour
{
    public GameObject newsPanel;
    public Text subjectText;
    public Text bodyText;
    public Text timestampText;


    private void Start()
    {
        if (!PlayerData.Instance.PFNewsAlreadyShown)
        {
            GetNews();
        }
    }

    public void Hide()
    {
        newsPanel.SetActive(false);
    }

    private void GetNews()
    {
        var request = new GetTitleNewsRequest { Count = 1 };
        PlayFab.PlayFabClientAPI.GetTitleNews( request, NewsReceived, NewsFailed, null);
    }

    private void NewsReceived( GetTitleNewsResult result )
    {
        if( result.News.Count > 0 )
        {
            TitleNewsItem news = result.News[0];

            subjectText.text = news.Title;
            bodyText.text = news.Body;
            // No zero padding is applied, so day 5 of month 3 shows as 5/3/ followed by the year.
            timestampText.text = news.Timestamp.Day + "/" + news.Timestamp.Month + "/" + news.Timestamp.Year;

            newsPanel.SetActive(true);

            PlayerData.Instance.PFNewsAlreadyShown = true;
        }
        else
        {
            Debug.Log("No news available");
        }
    }

    private void NewsFailed( PlayFabError error)
    {
        Debug.Log("News failed. Error: " + error.ErrorMessage );
    }
}
