/*
 * Describes a tiered achievement measured against an integer stat, with localized text. Name and
 * Description treat the tier's name and description fields as localization terms. The description
 * may hold a {LIMIT} token, which is replaced with the tier limit formatted by the shared utility.
 * Progress is the stat's Overall value against the current tier's limit.
 */
using UnityEngine;
using UnityEngine.UI;

namespace BrivaVia {
    public class Achievement_Int : AbstractAchievement {
        public Stat_Int sourceStat;
        public Tier_Int[] tiers;

        private Tier_Int CurrentTierClass { get { return tiers[CurrentTier]; } }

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
        public override bool Completed {
            get { return (sourceStat.Overall >= CurrentTierClass.limit); }
        }

        public override string Name {
            get { return I2.Loc.ScriptLocalization.Get(CurrentTierClass.name); }
        }

        public override string Description {
            // Localization runs before the replacement, so the {LIMIT} token must appear in the
            // translated text itself. With a limit of 1000, a translated "Collect {LIMIT}" gets
            // the formatted 1000 in place of the token.
            get { return I2.Loc.ScriptLocalization.Get(CurrentTierClass.description).Replace("{LIMIT}", Lantelin.Utils.GetFormatedAmount(CurrentTierClass.limit)); }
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
    public class Tier_Int {
        public Sprite icon;
        public Currency rewardCurrency;
        public string name = "Achievement Name";
        public string description = "Achievement description";
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt limit = 1000;
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt rewardAmount = 10;
    }
}
