/*
 * Campaign map: Show fills every quest button from the saved per-level stars. It then gives the
 * overall star total to the star chest before showing the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapScreen : MonoBehaviour
{
    public GameObject panel;

    public BackgroundChanger backgroundChanger;

    public MapQuestButton[] questButtons;
    public StarChest starChest;

    public void Show()
    {
        backgroundChanger.Apply();

        // Refresh buttons
        for (int i = 0; i < questButtons.Length; i++)
        {
            // Button i stands for quest i + 1, so i is also the number of the quest before it.
            questButtons[i].QuestNumber = i + 1;
            questButtons[i].Stars = GetQuestStarSum(i+1);
            questButtons[i].AllStars = 45;

            // The first quest is always open; any other quest opens once every level of the quest
            // before it has at least one star.
            questButtons[i].Opened = i == 0 ? true : AreAllQuestLevelsDone(i);
            // A quest counts as current while it is open and its own levels are not all done.
            questButtons[i].CurrentQuest = questButtons[i].Opened && !AreAllQuestLevelsDone(i+1);

            questButtons[i].Refresh();
        }

        // Refresh star chest
        starChest.Stars = GetStarSumOverall();
        starChest.Refresh();

        panel.SetActive(true);
    }

	public void Hide ()
    {
        panel.SetActive(false);
    }

    private bool AreAllQuestLevelsDone(int quest)
    {
        int[] stars = PlayFabMaster.Instance.GetCampaignStars(quest);

        // Any level with zero stars means the quest is not done; an empty star array counts as
        // done.
        for (int i = 0; i < stars.Length; i++)
        {
            if (stars[i] == 0)
                return false;
        }

        return true;
    }

    private int GetQuestStarSum(int quest)
    {
        int[] stars = PlayFabMaster.Instance.GetCampaignStars(quest);

        int sum = 0;
        for (int i = 0; i < stars.Length; i++)
        {
            sum += stars[i];
        }

        return sum;
    }

    private int GetStarSumOverall()
    {
        int sum = 0;
        for (int i = 0; i < questButtons.Length; i++)
        {
            // Reads each quest's stars again rather than reusing the sums from the button loop.
            sum += GetQuestStarSum(i + 1);
        }

        return sum;
    }
}
