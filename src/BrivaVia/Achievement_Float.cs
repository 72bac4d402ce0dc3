/*
 * Describes a tiered achievement measured against one float stat that all tiers share. The stat's
 * Overall value is the progress, and each tier supplies its own limit, text, icon and reward. The
 * tier is chosen by the base class's CurrentTier, so moving to a higher tier raises the target
 * while progress keeps reading from the same stat.
 */
using UnityEngine;
using UnityEngine.UI;

namespace BrivaVia {
    public class Achievement_Float : AbstractAchievement {
        public Stat_Float sourceStat;
        public Tier_Float[] tiers;

        private Tier_Float CurrentTierClass { get { return tiers[CurrentTier]; } }

        public override int MaxTier {
            get { return tiers.Length - 1; }
        }

        public override bool HasProgress {
            get { return true; }
        }

        public override float CurrentProgress {
            get { return sourceStat.Overall; }
        }

        public override float MaxProgress {
            get { return CurrentTierClass.limit; }
        }
        /// <summary>
        /// Reaching the limit exactly counts: with a limit of 1000, an Overall of exactly 1000
        /// completes the tier.
        /// </summary>
        public override bool Completed {
            get { return (sourceStat.Overall >= CurrentTierClass.limit); }
        }

        public override string Name {
            get { return CurrentTierClass.name; }
        }

        public override string Description {
            get { return CurrentTierClass.description; }
        }

        public override Sprite Icon {
            get { return CurrentTierClass.icon; }
        }

        public override Currency RewardCurrency {
            get { return CurrentTierClass.rewardCurrency; }
        }

        public override int RewardAmount {
            get { return CurrentTierClass.rewardAmount; }
        }
    }

    [System.Serializable]
    public class Tier_Float {
        public Sprite icon;
        public Currency rewardCurrency;
        public string name = "Achievement Name";
        public string description = "Achievement description";
        /// <summary>
        /// Target for this tier; the obscured type keeps the value masked in memory and converts
        /// implicitly to float where it is compared.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat limit = 1000;
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt rewardAmount = 10;
    }
}
