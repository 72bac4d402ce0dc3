/*
 * Holds one Stat_Int reference per tracked counter. It passes daily and overall resets to stat
 * components with Unity's BroadcastMessage, and it restores every referenced stat from a PlayFab
 * GetUserDataResult when login data arrives. Resets reach Stat_Int components by message name on
 * this GameObject and its children, not through the fields, so a stat resets only if its component
 * lives in that hierarchy. Loading does use the fields, reading up to four keys per stat, each
 * built from that stat's GameObject name. Loading only sets values in memory, while each reset
 * makes the stats write themselves back to PlayFab.
 */
using UnityEngine;
using PlayFab.ClientModels;

namespace BrivaVia
{
	public class StatsManager : MonoBehaviour, IPlayFabLoginParticipantUser
	{

        /// <summary>
        /// Each field must reference a Stat_Int component; an unassigned one makes UserDataReceived
        /// throw when it reads that stat's keys, and the stats after it are left unloaded.
        /// </summary>
        public Stat_Int goldSpent;
        public Stat_Int gemsSpent;
        public Stat_Int dustSpent;

        /// <summary>
        /// The field name plays no part in the saved keys, which come only from the referenced
        /// component's GameObject name, so renaming a field is harmless but renaming the GameObject
        /// moves the stat to new keys.
        /// </summary>
        public Stat_Int daysPlayed;
        public Stat_Int cardsMerged;
        public Stat_Int tokensMerged;
        public Stat_Int battlesWon;
        public Stat_Int cardsDrawn;
        public Stat_Int vipGained;
        public Stat_Int cheatAttempts;
        public Stat_Int purchasesNotValid;
        public Stat_Int epicEvolved;
        public Stat_Int legendaryEvolved;
        public Stat_Int mythicalEvolved;

        /// <summary>
        /// Two Stat_Int components on one GameObject, or two GameObjects with the same name, would
        /// build identical keys and load the same stored values.
        /// </summary>
        public Stat_Int gangsDefeated;
        public Stat_Int raidsShieldsBought;
        public Stat_Int rubiesStolen;
        public Stat_Int rubiesRobbedOf;

        public void ResetDaily() {
            // DontRequireReceiver lets the broadcast pass without error when no component has
            // SM_ResetDaily. In Stat_Int that handler pushes the current daily value into its
            // history when history logging is on, zeroes the daily value and saves without
            // updating the overall statistic.
            BroadcastMessage("SM_ResetDaily", SendMessageOptions.DontRequireReceiver);
        }

        public void ResetOverall() {
            // The message name must match the receiver's method exactly, capital A included, and a
            // mismatch is silently ignored because no receiver is required. Each Stat_Int that
            // receives it zeroes its overall value and saves with the overall-changed flag, so
            // stats that push statistics also send the new zero.
            BroadcastMessage("SM_ResetOverAll", SendMessageOptions.DontRequireReceiver);
        }

        public void ResetAll() {
            // Daily runs first so each stat's history captures the daily value before the overall
            // reset. Each stat then sends two separate save requests, one per reset.
            ResetDaily();
            ResetOverall();
        }

        /// <summary>
        /// Called with the player's user data after login. Each stat goes through the same four
        /// checks, and an absent key leaves that value as it is in memory, so a first-time player
        /// keeps zeros and an empty history.
        /// </summary>
        public void UserDataReceived(GetUserDataResult result) {

            if (result.Data.ContainsKey(goldSpent.Key_Daily)) {
                // Daily and overall values are stored as decimal strings. int.Parse throws on an
                // empty, non-numeric or out-of-range value, which ends this method and leaves
                // every later stat unloaded.
                goldSpent._SetValue_Daily(int.Parse(result.Data[goldSpent.Key_Daily].Value));
            }
            if (result.Data.ContainsKey(goldSpent.Key_Overall)) {
                goldSpent._SetValue_Overall(int.Parse(result.Data[goldSpent.Key_Overall].Value));
            }
            if (result.Data.ContainsKey(goldSpent.Key_DailyHistory)) {
                // The history string replaces the whole list rather than merging into it; for
                // example "4;9;2;" becomes [4, 9, 2], newest first.
                goldSpent._SetValue_HistoryDaily(result.Data[goldSpent.Key_DailyHistory].Value);
            }
            if (result.Data.ContainsKey(goldSpent.Key_Compressed)) {
                // The compressed key is read last, so when both forms are stored it overrides the
                // separate values; for example "120-5-3;7;" sets overall 120, daily 5 and history
                // [3, 7]. A compressed string with only one or two parts leaves the missing parts
                // as already loaded.
                goldSpent._DeserializeCompressedStat(result.Data[goldSpent.Key_Compressed].Value);
            }

            // Each block reads only its own stat's keys, so block order does not matter, but a
            // stat with no block here never gets its stored values restored.
            if (result.Data.ContainsKey(gemsSpent.Key_Daily)) {
                gemsSpent._SetValue_Daily(int.Parse(result.Data[gemsSpent.Key_Daily].Value));
            }
            if (result.Data.ContainsKey(gemsSpent.Key_Overall)) {
                gemsSpent._SetValue_Overall(int.Parse(result.Data[gemsSpent.Key_Overall].Value));
            }
            if (result.Data.ContainsKey(gemsSpent.Key_DailyHistory)) {
                gemsSpent._SetValue_HistoryDaily(result.Data[gemsSpent.Key_DailyHistory].Value);
            }
            if (result.Data.ContainsKey(gemsSpent.Key_Compressed)) {
                gemsSpent._DeserializeCompressedStat(result.Data[gemsSpent.Key_Compressed].Value);
            }


            if (result.Data.ContainsKey(dustSpent.Key_Daily)) {
                dustSpent._SetValue_Daily(int.Parse(result.Data[dustSpent.Key_Daily].Value));
            }
            if (result.Data.ContainsKey(dustSpent.Key_Overall)) {
                dustSpent._SetValue_Overall(int.Parse(result.Data[dustSpent.Key_Overall].Value));
            }
            if (result.Data.ContainsKey(dustSpent.Key_DailyHistory)) {
                dustSpent._SetValue_HistoryDaily(result.Data[dustSpent.Key_DailyHistory].Value);
            }
            if (result.Data.ContainsKey(dustSpent.Key_Compressed)) {
                dustSpent._DeserializeCompressedStat(result.Data[dustSpent.Key_Compressed].Value);
            }


            if (result.Data.ContainsKey(daysPlayed.Key_Daily)) {
                daysPlayed._SetValue_Daily(int.Parse(result.Data[daysPlayed.Key_Daily].Value));
            }
            if (result.Data.ContainsKey(daysPlayed.Key_Overall)) {
                daysPlayed._SetValue_Overall(int.Parse(result.Data[daysPlayed.Key_Overall].Value));
            }
            if (result.Data.ContainsKey(daysPlayed.Key_DailyHistory)) {
                daysPlayed._SetValue_HistoryDaily(result.Data[daysPlayed.Key_DailyHistory].Value);
            }
            if (result.Data.ContainsKey(daysPlayed.Key_Compressed)) {
                daysPlayed._DeserializeCompressedStat(result.Data[daysPlayed.Key_Compressed].Value);
            }


            if (result.Data.ContainsKey(cardsMerged.Key_Daily)) {
                cardsMerged._SetValue_Daily(int.Parse(result.Data[cardsMerged.Key_Daily].Value));
            }
            if (result.Data.ContainsKey(cardsMerged.Key_Overall)) {
                cardsMerged._SetValue_Overall(int.Parse(result.Data[cardsMerged.Key_Overall].Value));
            }
            if (result.Data.ContainsKey(cardsMerged.Key_DailyHistory)) {
                cardsMerged._SetValue_HistoryDaily(result.Data[cardsMerged.Key_DailyHistory].Value);
            }
            if (result.Data.ContainsKey(cardsMerged.Key_Compressed)) {
                cardsMerged._DeserializeCompressedStat(result.Data[cardsMerged.Key_Compressed].Value);
            }


            if (result.Data.ContainsKey(tokensMerged.Key_Daily)) {
                tokensMerged._SetValue_Daily(int.Parse(result.Data[tokensMerged.Key_Daily].Value));
            }
            if (result.Data.ContainsKey(tokensMerged.Key_Overall)) {
                tokensMerged._SetValue_Overall(int.Parse(result.Data[tokensMerged.Key_Overall].Value));
            }
            if (result.Data.ContainsKey(tokensMerged.Key_DailyHistory)) {
                tokensMerged._SetValue_HistoryDaily(result.Data[tokensMerged.Key_DailyHistory].Value);
            }
            if (result.Data.ContainsKey(tokensMerged.Key_Compressed)) {
                tokensMerged._DeserializeCompressedStat(result.Data[tokensMerged.Key_Compressed].Value);
            }


            if (result.Data.ContainsKey(battlesWon.Key_Daily)) {
                battlesWon._SetValue_Daily(int.Parse(result.Data[battlesWon.Key_Daily].Value));
            }
            if (result.Data.ContainsKey(battlesWon.Key_Overall)) {
                battlesWon._SetValue_Overall(int.Parse(result.Data[battlesWon.Key_Overall].Value));
            }
            if (result.Data.ContainsKey(battlesWon.Key_DailyHistory)) {
                battlesWon._SetValue_HistoryDaily(result.Data[battlesWon.Key_DailyHistory].Value);
            }
            if (result.Data.ContainsKey(battlesWon.Key_Compressed)) {
                battlesWon._DeserializeCompressedStat(result.Data[battlesWon.Key_Compressed].Value);
            }


            // These setters neither save nor call Initialize, so loading sends nothing back to
            // PlayFab.
            if (result.Data.ContainsKey(cardsDrawn.Key_Daily)) {
                cardsDrawn._SetValue_Daily(int.Parse(result.Data[cardsDrawn.Key_Daily].Value));
            }
            if (result.Data.ContainsKey(cardsDrawn.Key_Overall)) {
                cardsDrawn._SetValue_Overall(int.Parse(result.Data[cardsDrawn.Key_Overall].Value));
            }
            if (result.Data.ContainsKey(cardsDrawn.Key_DailyHistory)) {
                cardsDrawn._SetValue_HistoryDaily(result.Data[cardsDrawn.Key_DailyHistory].Value);
            }
            if (result.Data.ContainsKey(cardsDrawn.Key_Compressed)) {
                cardsDrawn._DeserializeCompressedStat(result.Data[cardsDrawn.Key_Compressed].Value);
            }


            if (result.Data.ContainsKey(vipGained.Key_Daily)) {
                vipGained._SetValue_Daily(int.Parse(result.Data[vipGained.Key_Daily].Value));
            }
            if (result.Data.ContainsKey(vipGained.Key_Overall)) {
                vipGained._SetValue_Overall(int.Parse(result.Data[vipGained.Key_Overall].Value));
            }
            if (result.Data.ContainsKey(vipGained.Key_DailyHistory)) {
                vipGained._SetValue_HistoryDaily(result.Data[vipGained.Key_DailyHistory].Value);
            }
            if (result.Data.ContainsKey(vipGained.Key_Compressed)) {
                vipGained._DeserializeCompressedStat(result.Data[vipGained.Key_Compressed].Value);
            }


            // Values go straight into the stat's ObscuredInt fields through the underscore
            // setters, bypassing Add and its save.
            if (result.Data.ContainsKey(cheatAttempts.Key_Daily)) {
                cheatAttempts._SetValue_Daily(int.Parse(result.Data[cheatAttempts.Key_Daily].Value));
            }
            if (result.Data.ContainsKey(cheatAttempts.Key_Overall)) {
                cheatAttempts._SetValue_Overall(int.Parse(result.Data[cheatAttempts.Key_Overall].Value));
            }
            if (result.Data.ContainsKey(cheatAttempts.Key_DailyHistory)) {
                cheatAttempts._SetValue_HistoryDaily(result.Data[cheatAttempts.Key_DailyHistory].Value);
            }
            if (result.Data.ContainsKey(cheatAttempts.Key_Compressed)) {
                cheatAttempts._DeserializeCompressedStat(result.Data[cheatAttempts.Key_Compressed].Value);
            }


            if (result.Data.ContainsKey(purchasesNotValid.Key_Daily)) {
                purchasesNotValid._SetValue_Daily(int.Parse(result.Data[purchasesNotValid.Key_Daily].Value));
            }
            if (result.Data.ContainsKey(purchasesNotValid.Key_Overall)) {
                purchasesNotValid._SetValue_Overall(int.Parse(result.Data[purchasesNotValid.Key_Overall].Value));
            }
            if (result.Data.ContainsKey(purchasesNotValid.Key_DailyHistory)) {
                purchasesNotValid._SetValue_HistoryDaily(result.Data[purchasesNotValid.Key_DailyHistory].Value);
            }
            if (result.Data.ContainsKey(purchasesNotValid.Key_Compressed)) {
                purchasesNotValid._DeserializeCompressedStat(result.Data[purchasesNotValid.Key_Compressed].Value);
            }


            if (result.Data.ContainsKey(epicEvolved.Key_Daily)) {
                epicEvolved._SetValue_Daily(int.Parse(result.Data[epicEvolved.Key_Daily].Value));
            }
            if (result.Data.ContainsKey(epicEvolved.Key_Overall)) {
                epicEvolved._SetValue_Overall(int.Parse(result.Data[epicEvolved.Key_Overall].Value));
            }
            if (result.Data.ContainsKey(epicEvolved.Key_DailyHistory)) {
                epicEvolved._SetValue_HistoryDaily(result.Data[epicEvolved.Key_DailyHistory].Value);
            }
            if (result.Data.ContainsKey(epicEvolved.Key_Compressed)) {
                epicEvolved._DeserializeCompressedStat(result.Data[epicEvolved.Key_Compressed].Value);
            }


            if (result.Data.ContainsKey(legendaryEvolved.Key_Daily)) {
                legendaryEvolved._SetValue_Daily(int.Parse(result.Data[legendaryEvolved.Key_Daily].Value));
            }
            if (result.Data.ContainsKey(legendaryEvolved.Key_Overall)) {
                legendaryEvolved._SetValue_Overall(int.Parse(result.Data[legendaryEvolved.Key_Overall].Value));
            }
            if (result.Data.ContainsKey(legendaryEvolved.Key_DailyHistory)) {
                legendaryEvolved._SetValue_HistoryDaily(result.Data[legendaryEvolved.Key_DailyHistory].Value);
            }
            if (result.Data.ContainsKey(legendaryEvolved.Key_Compressed)) {
                legendaryEvolved._DeserializeCompressedStat(result.Data[legendaryEvolved.Key_Compressed].Value);
            }


            if (result.Data.ContainsKey(mythicalEvolved.Key_Daily)) {
                mythicalEvolved._SetValue_Daily(int.Parse(result.Data[mythicalEvolved.Key_Daily].Value));
            }
            if (result.Data.ContainsKey(mythicalEvolved.Key_Overall)) {
                mythicalEvolved._SetValue_Overall(int.Parse(result.Data[mythicalEvolved.Key_Overall].Value));
            }
            if (result.Data.ContainsKey(mythicalEvolved.Key_DailyHistory)) {
                mythicalEvolved._SetValue_HistoryDaily(result.Data[mythicalEvolved.Key_DailyHistory].Value);
            }
            if (result.Data.ContainsKey(mythicalEvolved.Key_Compressed)) {
                mythicalEvolved._DeserializeCompressedStat(result.Data[mythicalEvolved.Key_Compressed].Value);
            }



            if (result.Data.ContainsKey(gangsDefeated.Key_Daily)) {
                gangsDefeated._SetValue_Daily(int.Parse(result.Data[gangsDefeated.Key_Daily].Value));
            }
            if (result.Data.ContainsKey(gangsDefeated.Key_Overall)) {
                gangsDefeated._SetValue_Overall(int.Parse(result.Data[gangsDefeated.Key_Overall].Value));
            }
            if (result.Data.ContainsKey(gangsDefeated.Key_DailyHistory)) {
                gangsDefeated._SetValue_HistoryDaily(result.Data[gangsDefeated.Key_DailyHistory].Value);
            }
            if (result.Data.ContainsKey(gangsDefeated.Key_Compressed)) {
                gangsDefeated._DeserializeCompressedStat(result.Data[gangsDefeated.Key_Compressed].Value);
            }
            

            if (result.Data.ContainsKey(raidsShieldsBought.Key_Daily)) {
                raidsShieldsBought._SetValue_Daily(int.Parse(result.Data[raidsShieldsBought.Key_Daily].Value));
            }
            if (result.Data.ContainsKey(raidsShieldsBought.Key_Overall)) {
                raidsShieldsBought._SetValue_Overall(int.Parse(result.Data[raidsShieldsBought.Key_Overall].Value));
            }
            if (result.Data.ContainsKey(raidsShieldsBought.Key_DailyHistory)) {
                raidsShieldsBought._SetValue_HistoryDaily(result.Data[raidsShieldsBought.Key_DailyHistory].Value);
            }
            if (result.Data.ContainsKey(raidsShieldsBought.Key_Compressed)) {
                raidsShieldsBought._DeserializeCompressedStat(result.Data[raidsShieldsBought.Key_Compressed].Value);
            }
            


            if (result.Data.ContainsKey(rubiesStolen.Key_Daily)) {
                rubiesStolen._SetValue_Daily(int.Parse(result.Data[rubiesStolen.Key_Daily].Value));
            }
            if (result.Data.ContainsKey(rubiesStolen.Key_Overall)) {
                rubiesStolen._SetValue_Overall(int.Parse(result.Data[rubiesStolen.Key_Overall].Value));
            }
            if (result.Data.ContainsKey(rubiesStolen.Key_DailyHistory)) {
                rubiesStolen._SetValue_HistoryDaily(result.Data[rubiesStolen.Key_DailyHistory].Value);
            }
            if (result.Data.ContainsKey(rubiesStolen.Key_Compressed)) {
                rubiesStolen._DeserializeCompressedStat(result.Data[rubiesStolen.Key_Compressed].Value);
            }


            // A stat that has never been saved still loads cleanly, because all four checks fail
            // and its in-memory values stay untouched.
            if (result.Data.ContainsKey(rubiesRobbedOf.Key_Daily)) {
                rubiesRobbedOf._SetValue_Daily(int.Parse(result.Data[rubiesRobbedOf.Key_Daily].Value));
            }
            if (result.Data.ContainsKey(rubiesRobbedOf.Key_Overall)) {
                rubiesRobbedOf._SetValue_Overall(int.Parse(result.Data[rubiesRobbedOf.Key_Overall].Value));
            }
            if (result.Data.ContainsKey(rubiesRobbedOf.Key_DailyHistory)) {
                rubiesRobbedOf._SetValue_HistoryDaily(result.Data[rubiesRobbedOf.Key_DailyHistory].Value);
            }
            if (result.Data.ContainsKey(rubiesRobbedOf.Key_Compressed)) {
                rubiesRobbedOf._DeserializeCompressedStat(result.Data[rubiesRobbedOf.Key_Compressed].Value);
            }
            

        }

	}

}
