/*
 * Describes an achievement whose completion is a yes/no flag rather than a counted amount. Each
 * entry in the tiers array carries its own flag stat, text, icon and reward. Every override reads
 * from the tier picked by the base class's CurrentTier, so valid tier indices run from 0 to
 * MaxTier.
 */
using UnityEngine;
using UnityEngine.UI;

namespace BrivaVia {
    public class Achievement_Bool : AbstractAchievement {
        public Tier_Bool[] tiers;

        /// <summary>
        /// Every property below goes through this lookup, so a CurrentTier outside 0 to
        /// tiers.Length - 1 throws an index exception.
        /// </summary>
        private Tier_Bool CurrentTierClass { get { return tiers[CurrentTier]; } }

        public override int MaxTier {
            get { return tiers.Length - 1; }
        }

        public override bool HasProgress {
            get { return false; }
        }

        public override float CurrentProgress {
            get { return 0; }
        }

        public override float MaxProgress {
            get { return 1; }
        }
        /// <summary>
        /// True once the current tier's own flag stat reports true in Overall; each tier can point
        /// at a different stat.
        /// </summary>
        public override bool Completed {
            get { return CurrentTierClass.boolStat.Overall; }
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
    public class Tier_Bool {
        public Sprite icon;
        public Stat_Bool boolStat;
        public Currency rewardCurrency;
        public string name = "Achievement Name";
        public string description = "Achievement description";
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt rewardAmount = 10;
    }
}
