using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using UnityEngine;

namespace Google2u
{
    /// <summary>
    /// The card table: every card type at levels 0 to 3 (row id TYPE_LVL). Each type is one line of
    /// Spec; its four rows are built through CardsRow's constructor from text cells, as the sheet
    /// delivers them. A row's position in Rows is its rowIds value.
    /// </summary>
    public sealed class Cards : IGoogle2uDB
    {
        public enum rowIds
        {
            RAT_0, RAT_1, RAT_2, RAT_3,
            WORM_0, WORM_1, WORM_2, WORM_3,
            SPIDER_0, SPIDER_1, SPIDER_2, SPIDER_3,
            GOBLIN_0, GOBLIN_1, GOBLIN_2, GOBLIN_3,
            SKELETON_0, SKELETON_1, SKELETON_2, SKELETON_3,
            LIZARD_0, LIZARD_1, LIZARD_2, LIZARD_3,
            GREMLIN_0, GREMLIN_1, GREMLIN_2, GREMLIN_3,
            WISP_0, WISP_1, WISP_2, WISP_3,
            COUGAR_0, COUGAR_1, COUGAR_2, COUGAR_3,
            WARRIOR_0, WARRIOR_1, WARRIOR_2, WARRIOR_3,
            ROGUE_0, ROGUE_1, ROGUE_2, ROGUE_3,
            URUK_0, URUK_1, URUK_2, URUK_3,
            OGRE_0, OGRE_1, OGRE_2, OGRE_3,
            KNIGHT_0, KNIGHT_1, KNIGHT_2, KNIGHT_3,
            BLACKSMITH_0, BLACKSMITH_1, BLACKSMITH_2, BLACKSMITH_3,
            EVIL_EYE_0, EVIL_EYE_1, EVIL_EYE_2, EVIL_EYE_3,
            MYSTIC_0, MYSTIC_1, MYSTIC_2, MYSTIC_3,
            WIZARD_0, WIZARD_1, WIZARD_2, WIZARD_3,
            WITCH_DOCTOR_0, WITCH_DOCTOR_1, WITCH_DOCTOR_2, WITCH_DOCTOR_3,
            GARGOYLE_0, GARGOYLE_1, GARGOYLE_2, GARGOYLE_3,
            WEREWOLF_0, WEREWOLF_1, WEREWOLF_2, WEREWOLF_3,
            HELLHOUND_0, HELLHOUND_1, HELLHOUND_2, HELLHOUND_3,
            MINOTAUR_0, MINOTAUR_1, MINOTAUR_2, MINOTAUR_3,
            ENT_0, ENT_1, ENT_2, ENT_3,
            GOLEM_0, GOLEM_1, GOLEM_2, GOLEM_3,
            CYCLOPS_0, CYCLOPS_1, CYCLOPS_2, CYCLOPS_3,
            GIANT_0, GIANT_1, GIANT_2, GIANT_3,
            VAMPIRE_0, VAMPIRE_1, VAMPIRE_2, VAMPIRE_3,
            NECROMANCER_0, NECROMANCER_1, NECROMANCER_2, NECROMANCER_3,
            DRAKE_0, DRAKE_1, DRAKE_2, DRAKE_3,
            BLOOD_KNIGHT_0, BLOOD_KNIGHT_1, BLOOD_KNIGHT_2, BLOOD_KNIGHT_3,
            WYVERN_0, WYVERN_1, WYVERN_2, WYVERN_3,
            SKELETON_KING_0, SKELETON_KING_1, SKELETON_KING_2, SKELETON_KING_3,
            WHITE_WALKER_0, WHITE_WALKER_1, WHITE_WALKER_2, WHITE_WALKER_3,
            DEMON_0, DEMON_1, DEMON_2, DEMON_3,
            PHOENIX_0, PHOENIX_1, PHOENIX_2, PHOENIX_3,
            ANGEL_0, ANGEL_1, ANGEL_2, ANGEL_3,
            BONE_DRAGON_0, BONE_DRAGON_1, BONE_DRAGON_2, BONE_DRAGON_3,
            DEATHBRINGER_0, DEATHBRINGER_1, DEATHBRINGER_2, DEATHBRINGER_3,
            FLAMING_DEATH_0, FLAMING_DEATH_1, FLAMING_DEATH_2, FLAMING_DEATH_3
        }

        public string[] rowNames = Enum.GetNames(typeof(rowIds));
        public List<CardsRow> Rows = new List<CardsRow>();

        /// <summary>
        /// The sheet's columns in CardsRow's index order.
        /// </summary>
        static readonly string[] Columns = {
            "Type", "Rarity", "Lvl", "MaxLvl", "MergePrice", "DisenchantPrice", "EvolveInto", "TokenSlots",
            "HP", "Damage", "Initiative", "AttackCount", "AttackType", "Taunt", "IgnoresTaunt",
            "BreakTauntProbability", "Armor", "Shield", "IgnoresShield", "Rebirth", "LifeLeech", "Thorns",
            "CrazyModeHP", "CrazyModeAddArmor", "CrazyModeAddDmg", "CrazyModeGainsTaunt",
            "Ability_Cooldown", "Ability_Sprite", "Ability_HealSelf", "Ability_HealRnd", "Ability_HealAll",
            "Ability_HitTarget", "Ability_HitRnd", "Ability_HitWeakest", "Ability_HitAll",
            "Ability_AddDmgSelf", "Ability_AddDmgRnd", "Ability_AddDmgAll", "Ability_SubDmgTarget",
            "Ability_SubDmgRnd", "Ability_SubDmgAll", "Ability_AddArmorSelf", "Ability_AddArmorRnd",
            "Ability_AddArmorAll", "Ability_HitPercTarget" };

        /// <summary>
        /// One line per type: Type Rarity HP Damage Initiative AttackType, then further cells as
        /// Column=value (the "Ability_" prefix may be left out) and true flags by column name. Level
        /// 0 values are given; Build scales them. Rebirth names a type (its row at the same level),
        /// EvolveInto a type (its level 0, on the level 3 row only). A card without Cooldown has no
        /// ability (cooldown -1, sprite empty); with one, its sprite is "sprite_" plus the ability's
        /// kind (heal, hit, adddmg, subdmg, addarmor, hitperc).
        /// </summary>
        static readonly string[] Spec = {
            "RAT COMMON 6 2 6 SINGLE",
            "WORM COMMON 8 1 2 SINGLE",
            "SPIDER COMMON 5 2 7 SINGLE",
            "GOBLIN COMMON 6 2 5 SINGLE Cooldown=3 AddDmgRnd=1",
            "SKELETON COMMON 7 2 4 SINGLE EvolveInto=SKELETON_KING",
            "LIZARD COMMON 7 2 5 SINGLE",
            "GREMLIN COMMON 5 2 6 SINGLE Cooldown=3 SubDmgTarget=1",
            "WISP COMMON 4 1 9 SINGLE Cooldown=3 SubDmgRnd=1",
            "COUGAR COMMON 6 2 8 SINGLE AttackCount=2",
            "WARRIOR UNCOMMON 12 3 5 SINGLE Cooldown=3 AddDmgSelf=2",
            "ROGUE UNCOMMON 9 3 8 SINGLE AttackCount=2 IgnoresTaunt",
            "URUK UNCOMMON 13 4 4 SINGLE",
            "OGRE UNCOMMON 16 3 2 SINGLE Taunt",
            "KNIGHT UNCOMMON 14 3 4 SINGLE Taunt Armor=1",
            "BLACKSMITH UNCOMMON 12 3 3 SINGLE Cooldown=3 AddArmorRnd=1",
            "EVIL_EYE UNCOMMON 9 3 6 SINGLE Cooldown=2 HitRnd=3",
            "MYSTIC UNCOMMON 10 2 5 SINGLE Cooldown=3 HealSelf=4",
            "WIZARD RARE 14 5 6 SINGLE IgnoresShield Cooldown=3 HitTarget=4",
            "WITCH_DOCTOR RARE 15 4 5 SINGLE Cooldown=3 HealRnd=4",
            "GARGOYLE RARE 20 4 3 SINGLE Armor=2 Shield=4",
            "WEREWOLF RARE 20 5 6 SINGLE CrazyModeHP=0.5 CrazyModeAddDmg=3",
            "HELLHOUND RARE 16 5 7 SPLASH Thorns=2",
            "MINOTAUR RARE 24 5 4 SINGLE BreakTauntProbability=0.5 CrazyModeHP=0.3 CrazyModeAddArmor=2",
            "ENT RARE 28 4 1 SINGLE Taunt Thorns=3",
            "GOLEM EPIC 40 6 2 SINGLE Taunt Armor=3 Cooldown=4 AddArmorSelf=2",
            "CYCLOPS EPIC 32 8 3 SPLASH",
            "GIANT EPIC 38 8 2 SINGLE BreakTauntProbability=1",
            "VAMPIRE EPIC 30 8 6 SINGLE LifeLeech=4",
            "NECROMANCER EPIC 26 7 5 SINGLE Cooldown=3 HitWeakest=6",
            "DRAKE EPIC 30 8 7 SPLASH EvolveInto=WYVERN",
            "BLOOD_KNIGHT LEGENDARY 55 12 6 SINGLE Armor=2 LifeLeech=6",
            "WYVERN LEGENDARY 50 12 9 SINGLE AttackCount=2 IgnoresTaunt",
            "SKELETON_KING LEGENDARY 60 11 5 SINGLE Rebirth=SKELETON Cooldown=4 AddArmorAll=2",
            "WHITE_WALKER LEGENDARY 55 10 6 MASS Cooldown=4 SubDmgAll=2",
            "DEMON MYTHICAL 90 18 7 SPLASH CrazyModeHP=0.5 CrazyModeAddDmg=5 CrazyModeGainsTaunt Cooldown=4 AddDmgAll=3",
            "PHOENIX MYTHICAL 80 16 9 SINGLE Rebirth=WISP",
            "ANGEL MYTHICAL 85 15 8 SINGLE Shield=10 Cooldown=4 HealAll=5",
            "BONE_DRAGON PRIMAL 150 25 6 MASS Armor=4",
            "DEATHBRINGER PRIMAL 140 30 7 SINGLE IgnoresTaunt IgnoresShield Cooldown=4 HitPercTarget=0.25",
            "FLAMING_DEATH PRIMAL 130 22 8 MASS Cooldown=4 HitAll=6" };

        private Cards()
        {
            CardsRow[] rows = new CardsRow[rowNames.Length];
            foreach (string line in Spec)
            {
                for (int lvl = 0; lvl <= 3; lvl++)
                {
                    string id = line.Substring(0, line.IndexOf(' ')) + "_" + lvl;
                    string[] c = Build(line.Split(' '), lvl);
                    rows[(int)Enum.Parse(typeof(rowIds), id)] = new CardsRow(id, c[0], c[1], c[2], c[3], c[4],
                        c[5], c[6], c[7], c[8], c[9], c[10], c[11], c[12], c[13], c[14], c[15], c[16], c[17], c[18],
                        c[19], c[20], c[21], c[22], c[23], c[24], c[25], c[26], c[27], c[28], c[29], c[30], c[31],
                        c[32], c[33], c[34], c[35], c[36], c[37], c[38], c[39], c[40], c[41], c[42], c[43], c[44]);
                }
            }
            Rows.AddRange(rows);
        }

        /// <summary>
        /// The cells of one row. Per level: HP and Damage x(lvl+1), Initiative +lvl, positive
        /// armor, life leech, thorns, crazy-mode bonuses and ability amounts +lvl; merge price 50 and
        /// disenchant price 10, doubled per rarity step and tripled per level; token slots lvl+1, at
        /// most 3. Probabilities, shield, attack count and cooldown stay as given.
        /// </summary>
        static string[] Build(string[] f, int lvl)
        {
            int rarity = (int)Enum.Parse(typeof(CARD_RARITY), f[1]);
            int pow3 = new int[] { 1, 3, 9, 27 }[lvl];
            string[] c = new string[Columns.Length];
            for (int i = 0; i < c.Length; i++)
            {
                c[i] = i == 13 || i == 14 || i == 18 || i == 25 ? "False" : "0";
            }
            c[0] = f[0];
            c[1] = f[1];
            c[2] = lvl.ToString();
            c[3] = "3";
            c[4] = ((50 << rarity) * pow3).ToString();
            c[5] = ((10 << rarity) * pow3).ToString();
            c[6] = c[19] = c[27] = "";
            c[7] = Math.Min(3, lvl + 1).ToString();
            c[8] = (int.Parse(f[2]) * (lvl + 1)).ToString();
            c[9] = (int.Parse(f[3]) * (lvl + 1)).ToString();
            c[10] = (int.Parse(f[4]) + lvl).ToString();
            c[11] = "1";
            c[12] = f[5];
            c[26] = "-1";
            for (int k = 6; k < f.Length; k++)
            {
                string[] kv = f[k].Split('=');
                int i = Array.IndexOf(Columns, kv[0]);
                if (i < 0)
                {
                    i = Array.IndexOf(Columns, "Ability_" + kv[0]);
                }
                string v = kv.Length > 1 ? kv[1] : "True";
                if (i == 19)
                {
                    v = v + "_" + lvl;
                }
                else if (i == 6)
                {
                    v = lvl == 3 ? v + "_0" : "";
                }
                else if (i == 15 || i == 22 || i == 44)
                {
                    // The row parses floats with the current culture.
                    v = float.Parse(v, CultureInfo.InvariantCulture).ToString();
                }
                else if (i == 16 || i == 20 || i == 21 || i == 23 || i == 24 || (i >= 28 && i <= 43))
                {
                    v = (int.Parse(v) + lvl).ToString();
                }
                if (i >= 28)
                {
                    c[27] = "sprite_" + Regex.Replace(Columns[i].Substring(8), "(Self|Rnd|All|Target|Weakest)$", "").ToLowerInvariant();
                }
                c[i] = v;
            }
            return c;
        }

        private class NestedCards
        {
            internal static readonly Cards instance;

            static NestedCards()
            {
                instance = new Cards();
            }
        }

        public static Cards Instance
        {
            get { return NestedCards.instance; }
        }

        /// <summary>
        /// The row for an id given as text, e.g. "RAT_0"; null (and an error logged) if there is none.
        /// </summary>
        public IGoogle2uRow GetGenRow(string in_RowString)
        {
            return GetRow(in_RowString);
        }

        public IGoogle2uRow GetGenRow(rowIds in_RowID)
        {
            return GetRow(in_RowID);
        }

        public CardsRow GetRow(rowIds in_RowID)
        {
            return Rows[(int)in_RowID];
        }

        public CardsRow GetRow(string in_RowString)
        {
            CardsRow result = null;
            try
            {
                result = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
            }
            catch (ArgumentException)
            {
                Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }
            return result;
        }
    }
}
