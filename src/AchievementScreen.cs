using BrivaVia;
using UnityEngine;

/// <summary>
/// The achievements screen; it tells the main menu whether any achievement's tier waits to be
/// claimed (completed and not claimed yet).
/// </summary>
public class AchievementScreen : MonoBehaviour
{
    public bool IsAnyAchievementClaimable()
    {
        foreach (AbstractAchievement achievement in Lantelin.Achievements.Achievements)
        {
            if (achievement.Completed && !achievement.CurrentTierClaimed)
            {
                return true;
            }
        }
        return false;
    }
}
