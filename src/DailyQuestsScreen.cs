using UnityEngine;

/// <summary>
/// The daily quests: each asks a daily stat to reach its goal today. A quest whose goal is reached
/// is claimable until the new game day resets the daily stats.
/// </summary>
public class DailyQuestsScreen : MonoBehaviour
{
    public DailyQuest[] quests;

    public bool IsAnyQuestClaimable()
    {
        foreach (DailyQuest quest in quests)
        {
            if (quest.stat.Daily >= quest.goal)
            {
                return true;
            }
        }
        return false;
    }
}

[System.Serializable]
public class DailyQuest
{
    public Stat_Int stat;
    public int goal = 1;
}
