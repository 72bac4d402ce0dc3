using UnityEngine.UI;

/// <summary>
/// PlayerView with the player's PlayFab ID, for the admin screens.
/// </summary>
public class AdminPlayerView : PlayerView
{
    public Text playerIDText;

    public void Show(string playerName, int level, string cardBuild, string playerID)
    {
        playerIDText.text = playerID;
        Show(playerName, level, cardBuild);
    }
}
