/*
 * Base component for tiered achievements. Subclasses supply the tier count, completion test,
 * texts, icon and reward, while this class keeps the current tier and a flag for the claimed final
 * tier. Claim pays the reward, advances the tier or marks the last tier claimed, then raises
 * TierClaimed. Each real change made through the property setters is written as one "tier;claimed"
 * string under a per-object key and sent to PlayFab user data. Loading goes the other way: the
 * underscore methods set the fields directly, which skips the setters, so restoring state sends no
 * save.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Storage;

namespace BrivaVia
{
    public abstract class AbstractAchievement : MonoBehaviour
    {
        private bool initialized = false;

        /// <summary>
        /// Starts at 0 and is only raised, one step per Claim, until it equals MaxTier.
        /// </summary>
        private ObscuredInt currentTier = 0;
        /// <summary>
        /// Becomes true only when the tier equal to MaxTier is claimed. Together with currentTier
        /// it is the whole saved state.
        /// </summary>
        private ObscuredBool currentTierClaimed = false;

        //=============================
        //          INTERFACE
        //=============================

        public abstract int MaxTier { get; }

        public abstract bool HasProgress { get; }

        public abstract float CurrentProgress { get; }

        public abstract float MaxProgress { get; }

        public abstract bool Completed { get; }

        public abstract string Name { get; }

        public abstract string Description { get; }

        public abstract Sprite Icon { get; }

        public abstract Currency RewardCurrency { get; }

        public abstract int RewardAmount { get; }

        //=============================
        //           EVENT
        //=============================
        public event Action TierClaimed;

        //=============================
        //          PROPERTY
        //=============================
        public int CurrentTier
        {
            get
            {
                Initialize();
                return currentTier;
            }
            // Saves only when the value really changes, so assigning the same tier again sends no
            // request.
            private set
            {
                Initialize();
                if (currentTier != value)
                {
                    currentTier = value;
                    Save();
                }
            }
        }

        public bool CurrentTierClaimed
        {
            get
            {
                Initialize();
                return currentTierClaimed;
            }
            private set
            {
                Initialize();
                if (currentTierClaimed != value)
                {
                    currentTierClaimed = value;
                    Save();
                }
            }
        }

        private void Initialize()
        {
            if(!initialized)
            {
                initialized = true;
            }
        }

        //=============================
        //            CLAIM
        //=============================
        public void Claim()
        {
            // Example with MaxTier 2: claims at tier 0 and tier 1 raise the tier to 1 and then 2.
            // The claim at tier 2 keeps the tier and sets CurrentTierClaimed, after which every
            // call does nothing. Completed comes from the subclass, which decides whether the
            // current tier is done.
            if (Completed && !CurrentTierClaimed)
            {
                // The reward is added before the tier moves, so RewardCurrency and RewardAmount
                // are read while the finished tier is still current.
                RewardCurrency.Amount += RewardAmount;
                if (CurrentTier < MaxTier)
                    CurrentTier++;
                else
                    CurrentTierClaimed = true;
                // Raised after the new state is set and its save request is issued, so listeners
                // already see the new tier.
                if (TierClaimed != null)
                    TierClaimed();
            }
        }

        //=============================
        //         SERIALIZATION
        //=============================

        public string Key_CurrTier { get { return "Achievement_" + gameObject.name + "_currTier"; } }
        /// <summary>
        /// The keys are built from the GameObject name, so achievements on objects with the same
        /// name read and write the same keys.
        /// </summary>
        public string Key_CurrTierClaimed { get { return "Achievement_" + gameObject.name + "_currTierClaimed"; } }
        public string Key_Compressed { get { return "Achievement_" + gameObject.name + "_compressed"; } }

        /// <summary>
        /// Writes only the compressed key with Public permission. The separate tier and claimed
        /// keys are read on load but are not written here.
        /// </summary>
        private void Save()
        {
            PlayFab.ClientModels.UpdateUserDataRequest request = new PlayFab.ClientModels.UpdateUserDataRequest();

            //---Generate data chunk to send---
            request.Data = new Dictionary<string, string>();

            request.Data.Add(Key_Compressed, SerializeAchievement());

            request.Permission = PlayFab.ClientModels.UserDataPermission.Public;

            // The busy flag raised here is lowered in both UserDataUpdated and
            // UserDataUpdateFailed, so each request ends with exactly one lowering call.
            Lantelin.TriggerIsBusy(true);
            PlayFab.PlayFabClientAPI.UpdateUserData(request, UserDataUpdated, UserDataUpdateFailed);
        }

        private void UserDataUpdated(PlayFab.ClientModels.UpdateUserDataResult result)
        {
            Lantelin.TriggerIsBusy(false);
            Debug.Log("User data 'Achievement." + gameObject.name + "' was successfully updated.");
        }

        private void UserDataUpdateFailed(PlayFab.PlayFabError error)
        {
            Lantelin.TriggerIsBusy(false);
            Debug.Log("User data 'Achievement." + gameObject.name + "' failed to update. Error: " + error.Error + ", Message: " + error.ErrorMessage);
            Lantelin.TriggerPlayFabError();
        }

        //=============================
        //      COMPRESSED DATA
        //=============================
        public void _SetCurrTier(int value)
        {
            // Sets the field directly without Save, so restoring loaded values does not send them
            // back to the server.
            currentTier = value;
        }

        public void _SetCurrTierClaimed(bool value)
        {
            currentTierClaimed = value;
        }

        public void _DeserializeCompressedAchievement(string rawCompressedData)
        {
            DeserializeAchievement(rawCompressedData);
        }

        private string SerializeAchievement()
        {
            // The layout is tier, then a semicolon, then the claimed flag. DeserializeAchievement
            // splits on the same semicolon.
            return currentTier + ";" + currentTierClaimed;
        }

        private void DeserializeAchievement(string rawData)
        {
            // RemoveEmptyEntries makes an empty string yield no parts, which leaves both fields
            // unchanged. Input with one part sets only the tier. int.Parse and bool.Parse throw on
            // text they cannot read.
            string[] parts = rawData.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

            if (parts.Length >= 1)
                currentTier = int.Parse(parts[0]);

            if (parts.Length >= 2)
                currentTierClaimed = bool.Parse(parts[1]);
        }
    }
}
