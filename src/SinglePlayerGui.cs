/*
 * Switches between the single-player scene's screens by hiding all of them and then showing the
 * one asked for.
 */
using UnityEngine;

/// <summary>
/// The single-player scene's screens, one shown at a time.
/// </summary>
public class SinglePlayerGui : MonoBehaviour
{
    public MainScreen_SinglePlayer mainScreen;
    public MapScreen mapScreen;
    public CampaignQuestScreen campaignQuestScreen;
    public BountyHunterScreen bountyHunterScreen;
    public MenuButton bountyHunterMenu;

    public void ShowMainScreen()
    {
        HideAll();
        mainScreen.Show();
    }

    public void ShowMapScreen()
    {
        HideAll();
        mapScreen.Show();
    }

    /// <summary>
    /// questIndex is zero-based: 0 shows quest 1.
    /// </summary>
    public void ShowCampaignQuestScreen(int questIndex)
    {
        HideAll();
        // SinglePlayerManager passes QuestNumber - 1 here, so quest number 1 arrives as index 0.
        campaignQuestScreen.Show(questIndex);
    }

    public void ShowBountyHunterScreen()
    {
        HideAll();
        bountyHunterScreen.Show();
    }

    /// <summary>
    /// Every Show method calls this first, so all four screens get Hide before one gets Show;
    /// bountyHunterMenu is left untouched.
    /// </summary>
    private void HideAll()
    {
        mainScreen.Hide();
        mapScreen.Hide();
        campaignQuestScreen.Hide();
        bountyHunterScreen.Hide();
    }
}
