/*
 * Builds one-line world-log entries for a player's finds: the card and token Log_ methods pass a
 * phrase for how the item was got to LogCard or LogToken, which append the item's name and
 * one-based level, while the quest and title methods write their phrase directly. All of them end
 * in Log, which prefixes the player's name from PlayFabMaster, strips commas and semicolons,
 * echoes the line to the Unity console and sends it with the player's id to Lantelin.WorldLogger.
 * Callers reach the component through the static Instance, which the most recently awakened copy
 * sets and which is kept across scene loads.
 */
using BrivaVia;
using UnityEngine;

/// <summary>
/// Writes the player's notable finds to the world log everyone sees: the player's name and the
/// card, token, quest or title.
/// </summary>
public class WorldLoggerDWL : MonoBehaviour
{
    private static WorldLoggerDWL instance;
    public static WorldLoggerDWL Instance { get { return instance; } }

    /// <summary>
    /// A later copy's Awake replaces instance, and nothing here destroys the earlier copy.
    /// </summary>
    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    void OnDestroy()
    {
        // Only clear the shared reference when it still points here, so destroying an older copy
        // doesn't unset a newer Instance.
        if (instance == this)
        {
            instance = null;
        }
    }

    public void Log_CardDrawn(CardDefinition cd) { LogCard("drew", cd); }
    public void Log_CardGotFromBazaar(CardDefinition cd) { LogCard("got from the bazaar", cd); }
    public void Log_CardGotFromBountyHunter(CardDefinition cd) { LogCard("got from a gang", cd); }
    public void Log_CardGotFromCasino(CardDefinition cd) { LogCard("won in the casino", cd); }
    public void Log_CardGotFromRaidsMarket(CardDefinition cd) { LogCard("bought in the raids market", cd); }
    public void Log_CardGotFromSignIn(CardDefinition cd) { LogCard("got for signing in", cd); }
    public void Log_CardGotInCampaign(CardDefinition cd) { LogCard("found in the campaign", cd); }
    public void Log_TokenDrawn(TokenDefinition td) { LogToken("drew", td); }
    public void Log_TokenGotFromBazaar(TokenDefinition td) { LogToken("got from the bazaar", td); }
    public void Log_TokenGotFromBountyHunter(TokenDefinition td) { LogToken("got from a gang", td); }
    public void Log_TokenGotFromCasino(TokenDefinition td) { LogToken("won in the casino", td); }
    public void Log_TokenGotFromRaidsMarket(TokenDefinition td) { LogToken("bought in the raids market", td); }
    public void Log_TokenGotFromSignIn(TokenDefinition td) { LogToken("got for signing in", td); }
    public void Log_TokenGotInCampaign(TokenDefinition td) { LogToken("found in the campaign", td); }

    public void Log_FinishedQuest(int quest)
    {
        Log("finished quest " + quest);
    }

    public void Log_GotNewBountyHunterTitle(string title)
    {
        Log("became " + title);
    }

    private void LogCard(string how, CardDefinition cd)
    {
        // Lvl is zero-based, so a card with Lvl 2 is logged as "level 3".
        Log(how + " " + CardDefinition.GetCardsName(cd) + " level " + (cd.Lvl + 1));
    }

    private void LogToken(string how, TokenDefinition td)
    {
        Log(how + " " + TokenDefinition.GetTokenRow(td)._Name + " level " + (td.Lvl + 1));
    }

    /// <summary>
    /// The log keeps entries as "id,message;", so those separators are dropped from the message.
    /// </summary>
    private void Log(string what)
    {
        // Example: player "Ann" with what "drew X, Y" gives the message "Ann drew X Y".
        string message = (PlayFabMaster.Instance.PlayerName + " " + what).Replace(",", "").Replace(";", "");
        Debug.Log("WorldLoggerDWL - " + message);
        Lantelin.WorldLogger.LogEvent(PlayFabMaster.Instance.PlayerID, message);
    }
}
