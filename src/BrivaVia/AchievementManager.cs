/*
 * Restores saved state into every achievement in the Achievements array when its UserDataReceived
 * is called with a user data result. For each achievement it checks three keys in order: the
 * separate tier, the separate claimed flag, then the combined "tier;claimed" value. When the
 * combined key is present, it overwrites what the first two set.
 */
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;

namespace BrivaVia
{
    public class AchievementManager : MonoBehaviour, IPlayFabLoginParticipantUser
    {
        //=============================
        //          VARIABLES
        //=============================

        public AbstractAchievement[] Achievements;

        //=============================
        //       USER DATA LOAD
        //=============================
        public void UserDataReceived(GetUserDataResult result)
        {
            foreach (AbstractAchievement achievement in Achievements)
            {
                if (result.Data.ContainsKey(achievement.Key_CurrTier))
                {
                    // Values go through the underscore methods, which skip Save, so loading writes
                    // nothing back. int.Parse throws on non-numeric text.
                    achievement._SetCurrTier(int.Parse(result.Data[achievement.Key_CurrTier].Value));
                }
                if (result.Data.ContainsKey(achievement.Key_CurrTierClaimed))
                {
                    achievement._SetCurrTierClaimed(bool.Parse(result.Data[achievement.Key_CurrTierClaimed].Value));
                }
                if (result.Data.ContainsKey(achievement.Key_Compressed))
                {
                    achievement._DeserializeCompressedAchievement(result.Data[achievement.Key_Compressed].Value);
                }
            }
        }
    }
}
