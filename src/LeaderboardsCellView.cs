/*
 * Fills one row of a scrolling leaderboard list from its data and keeps the row's player id and
 * name, so a tap hands both to the callback given with the data.
 */
using System;
using EnhancedUI.EnhancedScroller;
using UnityEngine.UI;

/// <summary>
/// One row of an admin leaderboard; a tap reports the row's player.
/// </summary>
public class LeaderboardsCellView : EnhancedScrollerCellView
{
    public Text rankText;
    public Text nameText;
    public Text valueText;

    private string playerID;
    private string playerName;
    private Action<string, string> OnTapAction;

    public void SetData(LeaderboardsScrollerData data, Action<string, string> onTapAction)
    {
        rankText.text = "" + data.Rank;
        nameText.text = data.PlayerName;
        valueText.text = "" + data.Value;
        playerID = data.PlayerID;
        playerName = data.PlayerName;
        OnTapAction = onTapAction;
    }

    public void Tapped()
    {
        // A row tapped before SetData has run has no callback, so the tap does nothing.
        if (OnTapAction != null)
        {
            OnTapAction(playerID, playerName);
        }
    }
}
