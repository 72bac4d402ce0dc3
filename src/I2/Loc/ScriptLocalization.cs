/*
 * Exposes localized text as static read-only properties, so calling code fetches a string by
 * member name instead of typing a term key. Each property getter passes one string literal to the
 * single-argument Get, which supplies false and 0 and reaches
 * LocalizationManager.GetTermTranslation through the two wider overloads. Nested static classes
 * hold keys that contain slash-separated path segments, and each class name joins those segments
 * with underscores, so ImmortalUI_CardDescription.Armor looks up
 * "ImmortalUI/CardDescription/Armor". The class has no fields or caches, so every read starts a
 * new lookup. What comes back for a key, including a key the manager does not hold, is decided by
 * LocalizationManager alone.
 */
namespace I2.Loc
{
    public static class ScriptLocalization
    {
        /// <summary>
        /// Shortest entry point, and the one every property below calls. It takes the term key
        /// exactly as stored, with any category path included, and chooses FixForRTL = false. C#
        /// picks the overload by argument count, so the call below binds to the two-argument
        /// overload and does not recurse into this one. Worked trace: Get("Cancel") calls
        /// Get("Cancel", false), which calls Get("Cancel", false, 0), which calls
        /// GetTermTranslation("Cancel", false, 0).
        /// </summary>
        public static string Get(string Term)
        {
            return Get(Term, false); 
        }
        /// <summary>
        /// Middle overload for callers that set the right-to-left flag but give no line length. It
        /// fills maxLineLengthForRTL with 0 and delegates to the three-argument form. For example,
        /// Get("Buy", true) reaches GetTermTranslation as ("Buy", true, 0). Nothing in this chain
        /// sets a non-zero length, so a caller that needs one must call the three-argument overload
        /// directly.
        /// </summary>
        public static string Get(string Term, bool FixForRTL)
        {
            return Get(Term, FixForRTL, 0);
        }
        /// <summary>
        /// The only overload that reaches LocalizationManager. The two shorter forms funnel into
        /// it, so the defaults false and 0 are set at two call sites above, and editing those calls
        /// changes what every property in the class passes. Term is handed over unchanged, with no
        /// trimming, null check or prefixing on this side, so the key must already carry its full
        /// category path, such as "Cards/ANGEL_0_Name".
        /// </summary>
        public static string Get(string Term, bool FixForRTL, int maxLineLengthForRTL)
        {
            // The manager's result goes back to the caller as it is. Nothing here stores it, and
            // nothing replaces a null or empty result with another value.
            return LocalizationManager.GetTermTranslation(Term, FixForRTL, maxLineLengthForRTL);
        }

        /// <summary>
        /// Top-level keys have no category path, so the key is the bare word and matches the
        /// property name: All reads Get("All"), which lands at GetTermTranslation("All", false, 0).
        /// The lookup depends only on the string literal. Renaming the property leaves the key
        /// unchanged, and changing the literal changes which term is fetched even if the property
        /// name stays the same.
        /// </summary>
        public static string All 
        {
            get {return Get("All");}
        }

        /// <summary>
        /// No copy of the text is kept. Reading Buy twice makes two calls to GetTermTranslation. If
        /// the manager's active language changes between reads, the next read gets whatever the
        /// manager returns at that moment, and no stored value needs refreshing.
        /// </summary>
        public static string Buy 
        {
            get {return Get("Buy");}
        }

        /// <summary>
        /// Cancel has no side effects on this side. It only runs Get("Cancel"), then Get("Cancel",
        /// false), then Get("Cancel", false, 0), and returns the result unchanged.
        /// </summary>
        public static string Cancel 
        {
            get {return Get("Cancel");}
        }

        /// <summary>
        /// The top-level key "ChooseCard" is a different term from "MM/ForgeCards/ChooseCard", read
        /// by MM_ForgeCards.ChooseCard. The two properties share a name but not a key, so text
        /// stored for one does not change the other.
        /// </summary>
        public static string ChooseCard 
        {
            get {return Get("ChooseCard");}
        }

        public static string Claim 
        {
            get {return Get("Claim");}
        }

        public static string Closed 
        {
            get {return Get("Closed");}
        }

        public static string Common 
        {
            get {return Get("Common");}
        }

        /// <summary>
        /// Some keys end in a role word such as Button or Placeholder, and that word is part of the
        /// term string. ConfirmButton therefore looks up "ConfirmButton", not "Confirm", and
        /// EnterNamePlaceholder looks up the full "EnterNamePlaceholder".
        /// </summary>
        public static string ConfirmButton 
        {
            get {return Get("ConfirmButton");}
        }

        /// <summary>
        /// Connecting, Disconnected and NotConnected are three separate keys with no shared logic
        /// here. No connection state is checked, so the caller decides which of them to read and
        /// show.
        /// </summary>
        public static string Connecting 
        {
            get {return Get("Connecting");}
        }

        public static string Disconnected 
        {
            get {return Get("Disconnected");}
        }

        public static string EnterButton 
        {
            get {return Get("EnterButton");}
        }

        public static string EnterNamePlaceholder 
        {
            get {return Get("EnterNamePlaceholder");}
        }

        /// <summary>
        /// Epic is one of the top-level keys Common, Uncommon, Rare, Epic, Legendary and Mythical.
        /// This class only maps names to keys and holds no order or ranking among them. Any mapping
        /// from a rarity value to one of these properties has to be written by the caller.
        /// </summary>
        public static string Epic 
        {
            get {return Get("Epic");}
        }

        public static string Fight 
        {
            get {return Get("Fight");}
        }

        public static string Flag 
        {
            get {return Get("Flag");}
        }

        public static string Flee 
        {
            get {return Get("Flee");}
        }

        /// <summary>
        /// The key is the property name word for word, "JandaManateeSolid". Like the other
        /// top-level entries it has no category prefix and is fetched with the same false, 0
        /// defaults.
        /// </summary>
        public static string JandaManateeSolid 
        {
            get {return Get("JandaManateeSolid");}
        }

        /// <summary>
        /// Lady, Lord, Warlady and Warlord are four independent keys. Nothing here chooses among
        /// them from any player data, so the caller picks which property to read.
        /// </summary>
        public static string Lady 
        {
            get {return Get("Lady");}
        }

        public static string Legendary 
        {
            get {return Get("Legendary");}
        }

        public static string Level 
        {
            get {return Get("Level");}
        }

        /// <summary>
        /// The top-level key "Loading" is separate from "SP/BountyHunter/Loading". Within
        /// SP_BountyHunter the simple name Loading binds to that class's own property, so code
        /// placed there needs ScriptLocalization.Loading to reach this one.
        /// </summary>
        public static string Loading 
        {
            get {return Get("Loading");}
        }

        public static string Locked 
        {
            get {return Get("Locked");}
        }

        public static string Lord 
        {
            get {return Get("Lord");}
        }

        public static string LuckiestGuy 
        {
            get {return Get("LuckiestGuy");}
        }

        public static string Mythical 
        {
            get {return Get("Mythical");}
        }

        /// <summary>
        /// Top-level Name reads the bare key "Name". ImmortalUI_CardDescription.Name reads the
        /// pathed key "ImmortalUI/CardDescription/Name", so the two return text for different
        /// terms.
        /// </summary>
        public static string Name 
        {
            get {return Get("Name");}
        }

        /// <summary>
        /// None is an ordinary string property here, not an enum member or a null marker. It
        /// returns whatever the manager holds for the key "None".
        /// </summary>
        public static string None 
        {
            get {return Get("None");}
        }

        public static string NotConnected 
        {
            get {return Get("NotConnected");}
        }

        /// <summary>
        /// Short connective key "Or". The lookup uses the same three-step chain, and no text is
        /// joined here, so any spacing around the word comes from the stored text or from the
        /// caller that builds a sentence with it.
        /// </summary>
        public static string Or 
        {
            get {return Get("Or");}
        }

        public static string Rare 
        {
            get {return Get("Rare");}
        }

        /// <summary>
        /// The key "ReqLvl" is read word for word. No level number is inserted, so a required level
        /// shown next to this label has to be formatted in by the caller.
        /// </summary>
        public static string ReqLvl 
        {
            get {return Get("ReqLvl");}
        }

        /// <summary>
        /// Inside MM_DailyQuests, that class's own Reward property hides this one. There, Reward
        /// means "MM/DailyQuests/Reward", and ScriptLocalization.Reward is needed to get the
        /// top-level key "Reward".
        /// </summary>
        public static string Reward 
        {
            get {return Get("Reward");}
        }

        public static string Skip 
        {
            get {return Get("Skip");}
        }

        public static string SoldOut 
        {
            get {return Get("SoldOut");}
        }

        /// <summary>
        /// Token, a string property, and Tokens, a nested class, differ by one letter. Token
        /// returns text for the bare key "Token". ScriptLocalization.Tokens is a container whose
        /// members read "Tokens/..." keys.
        /// </summary>
        public static string Token 
        {
            get {return Get("Token");}
        }

        public static string Uncommon 
        {
            get {return Get("Uncommon");}
        }

        /// <summary>
        /// The key "VIPLevel" is separate from the "MM/VIP/..." keys in MM_VIP. Only the leading
        /// letters match, not the path, so editing one has no effect on the others.
        /// </summary>
        public static string VIPLevel 
        {
            get {return Get("VIPLevel");}
        }

        public static string Warlady 
        {
            get {return Get("Warlady");}
        }

        public static string Warlord 
        {
            get {return Get("Warlord");}
        }

        /// <summary>
        /// Last top-level key. Top-level entries are listed in key-text order, so a new bare key
        /// can go in its alphabetical place. Placement does not affect lookup, which depends only
        /// on the literal.
        /// </summary>
        public static string Watch 
        {
            get {return Get("Watch");}
        }

        // Static classes for sub-categories
        public static class Achievements
        {
            /// <summary>
            /// Keys here take the form "Achievements/&lt;Stat&gt;_Desc" and
            /// "Achievements/&lt;Stat&gt;_Name_&lt;n&gt;". Each stat prefix has one description key
            /// and five name keys numbered 1 to 5. The nested class only adds the path segment:
            /// BattlesWon_Desc becomes Get("Achievements/BattlesWon_Desc"), then
            /// GetTermTranslation("Achievements/BattlesWon_Desc", false, 0). Writing
            /// ScriptLocalization.Get is not required by C#, because a nested class can call its
            /// outer class's static members directly.
            /// </summary>
            public static string BattlesWon_Desc 
            {
                get {return ScriptLocalization.Get("Achievements/BattlesWon_Desc");}
            }
        
            /// <summary>
            /// Name numbers start at 1 here, while Cards and Tokens numbers start at 0. Code that
            /// builds an achievement key from a tier number must use 1 for the first name. A key
            /// ending in "_Name_0" has no property in this class.
            /// </summary>
            public static string BattlesWon_Name_1 
            {
                get {return ScriptLocalization.Get("Achievements/BattlesWon_Name_1");}
            }
        
            public static string BattlesWon_Name_2 
            {
                get {return ScriptLocalization.Get("Achievements/BattlesWon_Name_2");}
            }
        
            public static string BattlesWon_Name_3 
            {
                get {return ScriptLocalization.Get("Achievements/BattlesWon_Name_3");}
            }
        
            public static string BattlesWon_Name_4 
            {
                get {return ScriptLocalization.Get("Achievements/BattlesWon_Name_4");}
            }
        
            /// <summary>
            /// Name_5 is the highest number for each stat in this class. A key such as
            /// "Achievements/BattlesWon_Name_6" has no property. Passing it to Get by hand sends
            /// that text straight to GetTermTranslation, and the manager decides the outcome.
            /// </summary>
            public static string BattlesWon_Name_5 
            {
                get {return ScriptLocalization.Get("Achievements/BattlesWon_Name_5");}
            }
        
            /// <summary>
            /// There is one _Desc key per stat against five numbered _Name keys, and no per-tier
            /// description property. CardsDrawn has the same shape as BattlesWon above: Desc, then
            /// Name_1 to Name_5.
            /// </summary>
            public static string CardsDrawn_Desc 
            {
                get {return ScriptLocalization.Get("Achievements/CardsDrawn_Desc");}
            }
        
            public static string CardsDrawn_Name_1 
            {
                get {return ScriptLocalization.Get("Achievements/CardsDrawn_Name_1");}
            }
        
            public static string CardsDrawn_Name_2 
            {
                get {return ScriptLocalization.Get("Achievements/CardsDrawn_Name_2");}
            }
        
            public static string CardsDrawn_Name_3 
            {
                get {return ScriptLocalization.Get("Achievements/CardsDrawn_Name_3");}
            }
        
            public static string CardsDrawn_Name_4 
            {
                get {return ScriptLocalization.Get("Achievements/CardsDrawn_Name_4");}
            }
        
            public static string CardsDrawn_Name_5 
            {
                get {return ScriptLocalization.Get("Achievements/CardsDrawn_Name_5");}
            }
        
            public static string CardsMerged_Desc 
            {
                get {return ScriptLocalization.Get("Achievements/CardsMerged_Desc");}
            }
        
            public static string CardsMerged_Name_1 
            {
                get {return ScriptLocalization.Get("Achievements/CardsMerged_Name_1");}
            }
        
            public static string CardsMerged_Name_2 
            {
                get {return ScriptLocalization.Get("Achievements/CardsMerged_Name_2");}
            }
        
            public static string CardsMerged_Name_3 
            {
                get {return ScriptLocalization.Get("Achievements/CardsMerged_Name_3");}
            }
        
            public static string CardsMerged_Name_4 
            {
                get {return ScriptLocalization.Get("Achievements/CardsMerged_Name_4");}
            }
        
            public static string CardsMerged_Name_5 
            {
                get {return ScriptLocalization.Get("Achievements/CardsMerged_Name_5");}
            }
        
            public static string DaysPlayed_Desc 
            {
                get {return ScriptLocalization.Get("Achievements/DaysPlayed_Desc");}
            }
        
            public static string DaysPlayed_Name_1 
            {
                get {return ScriptLocalization.Get("Achievements/DaysPlayed_Name_1");}
            }
        
            public static string DaysPlayed_Name_2 
            {
                get {return ScriptLocalization.Get("Achievements/DaysPlayed_Name_2");}
            }
        
            public static string DaysPlayed_Name_3 
            {
                get {return ScriptLocalization.Get("Achievements/DaysPlayed_Name_3");}
            }
        
            public static string DaysPlayed_Name_4 
            {
                get {return ScriptLocalization.Get("Achievements/DaysPlayed_Name_4");}
            }
        
            public static string DaysPlayed_Name_5 
            {
                get {return ScriptLocalization.Get("Achievements/DaysPlayed_Name_5");}
            }
        
            /// <summary>
            /// Stats appear in key-text order: BattlesWon, CardsDrawn, CardsMerged, DaysPlayed,
            /// DustSpent, GangsDefeated, GemsSpent, GoldSpent, RubiesStolen and TokensMerged, ten
            /// in all. Their position has no effect on lookup.
            /// </summary>
            public static string DustSpent_Desc 
            {
                get {return ScriptLocalization.Get("Achievements/DustSpent_Desc");}
            }
        
            public static string DustSpent_Name_1 
            {
                get {return ScriptLocalization.Get("Achievements/DustSpent_Name_1");}
            }
        
            public static string DustSpent_Name_2 
            {
                get {return ScriptLocalization.Get("Achievements/DustSpent_Name_2");}
            }
        
            public static string DustSpent_Name_3 
            {
                get {return ScriptLocalization.Get("Achievements/DustSpent_Name_3");}
            }
        
            public static string DustSpent_Name_4 
            {
                get {return ScriptLocalization.Get("Achievements/DustSpent_Name_4");}
            }
        
            public static string DustSpent_Name_5 
            {
                get {return ScriptLocalization.Get("Achievements/DustSpent_Name_5");}
            }
        
            /// <summary>
            /// "Achievements/GangsDefeated_Desc" is a different term from
            /// "MM/DailyQuests/Quest_GangsDefeated_Desc" and from "SP/BountyHunter/GangsDefeated".
            /// The shared word in the names links nothing in code, so each key's text is kept on
            /// its own.
            /// </summary>
            public static string GangsDefeated_Desc 
            {
                get {return ScriptLocalization.Get("Achievements/GangsDefeated_Desc");}
            }
        
            public static string GangsDefeated_Name_1 
            {
                get {return ScriptLocalization.Get("Achievements/GangsDefeated_Name_1");}
            }
        
            public static string GangsDefeated_Name_2 
            {
                get {return ScriptLocalization.Get("Achievements/GangsDefeated_Name_2");}
            }
        
            public static string GangsDefeated_Name_3 
            {
                get {return ScriptLocalization.Get("Achievements/GangsDefeated_Name_3");}
            }
        
            public static string GangsDefeated_Name_4 
            {
                get {return ScriptLocalization.Get("Achievements/GangsDefeated_Name_4");}
            }
        
            public static string GangsDefeated_Name_5 
            {
                get {return ScriptLocalization.Get("Achievements/GangsDefeated_Name_5");}
            }
        
            /// <summary>
            /// GemsSpent and GoldSpent are separate stat prefixes, each with its own Desc and
            /// Name_1 to Name_5. Their keys differ from the second letter of the stat onward.
            /// </summary>
            public static string GemsSpent_Desc 
            {
                get {return ScriptLocalization.Get("Achievements/GemsSpent_Desc");}
            }
        
            public static string GemsSpent_Name_1 
            {
                get {return ScriptLocalization.Get("Achievements/GemsSpent_Name_1");}
            }
        
            public static string GemsSpent_Name_2 
            {
                get {return ScriptLocalization.Get("Achievements/GemsSpent_Name_2");}
            }
        
            public static string GemsSpent_Name_3 
            {
                get {return ScriptLocalization.Get("Achievements/GemsSpent_Name_3");}
            }
        
            public static string GemsSpent_Name_4 
            {
                get {return ScriptLocalization.Get("Achievements/GemsSpent_Name_4");}
            }
        
            public static string GemsSpent_Name_5 
            {
                get {return ScriptLocalization.Get("Achievements/GemsSpent_Name_5");}
            }
        
            public static string GoldSpent_Desc 
            {
                get {return ScriptLocalization.Get("Achievements/GoldSpent_Desc");}
            }
        
            public static string GoldSpent_Name_1 
            {
                get {return ScriptLocalization.Get("Achievements/GoldSpent_Name_1");}
            }
        
            public static string GoldSpent_Name_2 
            {
                get {return ScriptLocalization.Get("Achievements/GoldSpent_Name_2");}
            }
        
            public static string GoldSpent_Name_3 
            {
                get {return ScriptLocalization.Get("Achievements/GoldSpent_Name_3");}
            }
        
            public static string GoldSpent_Name_4 
            {
                get {return ScriptLocalization.Get("Achievements/GoldSpent_Name_4");}
            }
        
            public static string GoldSpent_Name_5 
            {
                get {return ScriptLocalization.Get("Achievements/GoldSpent_Name_5");}
            }
        
            /// <summary>
            /// RubiesStolen follows the same six-key shape.
            /// "MM/DailyQuests/Quest_RubiesStolen_Desc" is a separate term in MM_DailyQuests, not
            /// an alias of this one.
            /// </summary>
            public static string RubiesStolen_Desc 
            {
                get {return ScriptLocalization.Get("Achievements/RubiesStolen_Desc");}
            }
        
            public static string RubiesStolen_Name_1 
            {
                get {return ScriptLocalization.Get("Achievements/RubiesStolen_Name_1");}
            }
        
            public static string RubiesStolen_Name_2 
            {
                get {return ScriptLocalization.Get("Achievements/RubiesStolen_Name_2");}
            }
        
            public static string RubiesStolen_Name_3 
            {
                get {return ScriptLocalization.Get("Achievements/RubiesStolen_Name_3");}
            }
        
            public static string RubiesStolen_Name_4 
            {
                get {return ScriptLocalization.Get("Achievements/RubiesStolen_Name_4");}
            }
        
            public static string RubiesStolen_Name_5 
            {
                get {return ScriptLocalization.Get("Achievements/RubiesStolen_Name_5");}
            }
        
            /// <summary>
            /// TokensMerged matches MM_DailyQuests.Quest_MergeTokens_* only in meaning of the
            /// words. The word order differs, TokensMerged here and MergeTokens there, so searching
            /// for one spelling will not find the other.
            /// </summary>
            public static string TokensMerged_Desc 
            {
                get {return ScriptLocalization.Get("Achievements/TokensMerged_Desc");}
            }
        
            public static string TokensMerged_Name_1 
            {
                get {return ScriptLocalization.Get("Achievements/TokensMerged_Name_1");}
            }
        
            public static string TokensMerged_Name_2 
            {
                get {return ScriptLocalization.Get("Achievements/TokensMerged_Name_2");}
            }
        
            public static string TokensMerged_Name_3 
            {
                get {return ScriptLocalization.Get("Achievements/TokensMerged_Name_3");}
            }
        
            public static string TokensMerged_Name_4 
            {
                get {return ScriptLocalization.Get("Achievements/TokensMerged_Name_4");}
            }
        
            /// <summary>
            /// Worked trace for the last entry: TokensMerged_Name_5 calls
            /// Get("Achievements/TokensMerged_Name_5"), which reaches
            /// GetTermTranslation("Achievements/TokensMerged_Name_5", false, 0). Adding a sixth
            /// tier means adding a new property by hand, because nothing here counts or loops over
            /// tiers.
            /// </summary>
            public static string TokensMerged_Name_5 
            {
                get {return ScriptLocalization.Get("Achievements/TokensMerged_Name_5");}
            }
        }

        /// <summary>
        /// Holds the eight "Battle/..." keys. SP_Main_LevelEntry also has a property named Battle,
        /// and inside that class the simple name Battle binds to the property, so code written
        /// there must use ScriptLocalization.Battle to reach this class. Worked trace:
        /// Battle.NextTurn calls Get("Battle/NextTurn"), which reaches
        /// GetTermTranslation("Battle/NextTurn", false, 0).
        /// </summary>
        public static class Battle
        {
            public static string AutoBattle 
            {
                get {return ScriptLocalization.Get("Battle/AutoBattle");}
            }

            public static string Enemy 
            {
                get {return ScriptLocalization.Get("Battle/Enemy");}
            }

            /// <summary>
            /// The title and description are two keys, LastStandTitle and LastStandDesc. Each read
            /// is a separate lookup, so showing both takes two calls to the manager.
            /// </summary>
            public static string LastStandDesc 
            {
                get {return ScriptLocalization.Get("Battle/LastStandDesc");}
            }

            public static string LastStandTitle 
            {
                get {return ScriptLocalization.Get("Battle/LastStandTitle");}
            }

            public static string NextTurn 
            {
                get {return ScriptLocalization.Get("Battle/NextTurn");}
            }

            /// <summary>
            /// The key text is fixed and no value is passed in. If the stored text contains a
            /// placeholder, the caller has to fill it after the lookup.
            /// </summary>
            public static string ReallySurrender 
            {
                get {return ScriptLocalization.Get("Battle/ReallySurrender");}
            }

            public static string SpeedUp 
            {
                get {return ScriptLocalization.Get("Battle/SpeedUp");}
            }

            /// <summary>
            /// Enemy and You are separate keys. Nothing here decides which side a label belongs to,
            /// so the caller reads the one that fits.
            /// </summary>
            public static string You 
            {
                get {return ScriptLocalization.Get("Battle/You");}
            }
        }

        /// <summary>
        /// Holds card keys of the form "Cards/&lt;NAME&gt;_&lt;n&gt;_Desc" and
        /// "Cards/&lt;NAME&gt;_&lt;n&gt;_Name". For every upper-case name prefix in this class, n
        /// runs from 0 to 3 and both a Desc and a Name property exist, eight properties per prefix.
        /// Members are sorted by key text, so each Desc sits just above its Name. Worked trace:
        /// Cards.GOBLIN_2_Name calls Get("Cards/GOBLIN_2_Name"), which reaches
        /// GetTermTranslation("Cards/GOBLIN_2_Name", false, 0).
        /// </summary>
        public static class Cards
        {
            /// <summary>
            /// Index 0 is the lowest here, unlike Achievements names, which start at 1. A card
            /// index of 4 or more has no property in this class, and a key built by hand for it
            /// goes to the manager unchecked.
            /// </summary>
            public static string ANGEL_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/ANGEL_0_Desc");}
            }
        
            public static string ANGEL_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/ANGEL_0_Name");}
            }
        
            public static string ANGEL_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/ANGEL_1_Desc");}
            }
        
            public static string ANGEL_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/ANGEL_1_Name");}
            }
        
            public static string ANGEL_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/ANGEL_2_Desc");}
            }
        
            public static string ANGEL_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/ANGEL_2_Name");}
            }
        
            public static string ANGEL_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/ANGEL_3_Desc");}
            }
        
            /// <summary>
            /// Index 3 ends each prefix's block. ANGEL_3_Name is followed directly by
            /// BLACKSMITH_0_Desc, so every prefix's block is eight lines of the same pattern.
            /// </summary>
            public static string ANGEL_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/ANGEL_3_Name");}
            }
        
            public static string BLACKSMITH_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/BLACKSMITH_0_Desc");}
            }
        
            public static string BLACKSMITH_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/BLACKSMITH_0_Name");}
            }
        
            public static string BLACKSMITH_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/BLACKSMITH_1_Desc");}
            }
        
            public static string BLACKSMITH_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/BLACKSMITH_1_Name");}
            }
        
            public static string BLACKSMITH_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/BLACKSMITH_2_Desc");}
            }
        
            public static string BLACKSMITH_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/BLACKSMITH_2_Name");}
            }
        
            public static string BLACKSMITH_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/BLACKSMITH_3_Desc");}
            }
        
            public static string BLACKSMITH_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/BLACKSMITH_3_Name");}
            }
        
            /// <summary>
            /// Multi-word prefixes keep their inner underscore in the key, so this property reads
            /// "Cards/BLOOD_KNIGHT_0_Desc". Splitting such a key on underscores does not give the
            /// prefix back in one piece, because the prefix itself contains one.
            /// </summary>
            public static string BLOOD_KNIGHT_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/BLOOD_KNIGHT_0_Desc");}
            }
        
            public static string BLOOD_KNIGHT_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/BLOOD_KNIGHT_0_Name");}
            }
        
            public static string BLOOD_KNIGHT_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/BLOOD_KNIGHT_1_Desc");}
            }
        
            public static string BLOOD_KNIGHT_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/BLOOD_KNIGHT_1_Name");}
            }
        
            public static string BLOOD_KNIGHT_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/BLOOD_KNIGHT_2_Desc");}
            }
        
            public static string BLOOD_KNIGHT_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/BLOOD_KNIGHT_2_Name");}
            }
        
            public static string BLOOD_KNIGHT_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/BLOOD_KNIGHT_3_Desc");}
            }
        
            public static string BLOOD_KNIGHT_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/BLOOD_KNIGHT_3_Name");}
            }
        
            public static string BONE_DRAGON_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/BONE_DRAGON_0_Desc");}
            }
        
            public static string BONE_DRAGON_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/BONE_DRAGON_0_Name");}
            }
        
            public static string BONE_DRAGON_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/BONE_DRAGON_1_Desc");}
            }
        
            public static string BONE_DRAGON_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/BONE_DRAGON_1_Name");}
            }
        
            public static string BONE_DRAGON_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/BONE_DRAGON_2_Desc");}
            }
        
            public static string BONE_DRAGON_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/BONE_DRAGON_2_Name");}
            }
        
            public static string BONE_DRAGON_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/BONE_DRAGON_3_Desc");}
            }
        
            public static string BONE_DRAGON_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/BONE_DRAGON_3_Name");}
            }
        
            public static string COUGAR_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/COUGAR_0_Desc");}
            }
        
            public static string COUGAR_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/COUGAR_0_Name");}
            }
        
            public static string COUGAR_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/COUGAR_1_Desc");}
            }
        
            public static string COUGAR_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/COUGAR_1_Name");}
            }
        
            public static string COUGAR_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/COUGAR_2_Desc");}
            }
        
            public static string COUGAR_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/COUGAR_2_Name");}
            }
        
            public static string COUGAR_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/COUGAR_3_Desc");}
            }
        
            public static string COUGAR_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/COUGAR_3_Name");}
            }
        
            public static string CYCLOPS_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/CYCLOPS_0_Desc");}
            }
        
            public static string CYCLOPS_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/CYCLOPS_0_Name");}
            }
        
            public static string CYCLOPS_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/CYCLOPS_1_Desc");}
            }
        
            public static string CYCLOPS_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/CYCLOPS_1_Name");}
            }
        
            public static string CYCLOPS_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/CYCLOPS_2_Desc");}
            }
        
            public static string CYCLOPS_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/CYCLOPS_2_Name");}
            }
        
            public static string CYCLOPS_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/CYCLOPS_3_Desc");}
            }
        
            public static string CYCLOPS_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/CYCLOPS_3_Name");}
            }
        
            public static string DEATHBRINGER_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/DEATHBRINGER_0_Desc");}
            }
        
            public static string DEATHBRINGER_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/DEATHBRINGER_0_Name");}
            }
        
            public static string DEATHBRINGER_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/DEATHBRINGER_1_Desc");}
            }
        
            public static string DEATHBRINGER_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/DEATHBRINGER_1_Name");}
            }
        
            public static string DEATHBRINGER_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/DEATHBRINGER_2_Desc");}
            }
        
            public static string DEATHBRINGER_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/DEATHBRINGER_2_Name");}
            }
        
            public static string DEATHBRINGER_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/DEATHBRINGER_3_Desc");}
            }
        
            public static string DEATHBRINGER_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/DEATHBRINGER_3_Name");}
            }
        
            public static string DEMON_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/DEMON_0_Desc");}
            }
        
            public static string DEMON_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/DEMON_0_Name");}
            }
        
            public static string DEMON_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/DEMON_1_Desc");}
            }
        
            public static string DEMON_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/DEMON_1_Name");}
            }
        
            public static string DEMON_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/DEMON_2_Desc");}
            }
        
            public static string DEMON_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/DEMON_2_Name");}
            }
        
            public static string DEMON_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/DEMON_3_Desc");}
            }
        
            public static string DEMON_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/DEMON_3_Name");}
            }
        
            public static string DRAKE_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/DRAKE_0_Desc");}
            }
        
            public static string DRAKE_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/DRAKE_0_Name");}
            }
        
            public static string DRAKE_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/DRAKE_1_Desc");}
            }
        
            public static string DRAKE_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/DRAKE_1_Name");}
            }
        
            public static string DRAKE_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/DRAKE_2_Desc");}
            }
        
            public static string DRAKE_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/DRAKE_2_Name");}
            }
        
            public static string DRAKE_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/DRAKE_3_Desc");}
            }
        
            public static string DRAKE_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/DRAKE_3_Name");}
            }
        
            public static string ENT_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/ENT_0_Desc");}
            }
        
            public static string ENT_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/ENT_0_Name");}
            }
        
            public static string ENT_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/ENT_1_Desc");}
            }
        
            public static string ENT_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/ENT_1_Name");}
            }
        
            public static string ENT_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/ENT_2_Desc");}
            }
        
            public static string ENT_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/ENT_2_Name");}
            }
        
            public static string ENT_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/ENT_3_Desc");}
            }
        
            public static string ENT_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/ENT_3_Name");}
            }
        
            public static string EVIL_EYE_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/EVIL_EYE_0_Desc");}
            }
        
            public static string EVIL_EYE_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/EVIL_EYE_0_Name");}
            }
        
            public static string EVIL_EYE_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/EVIL_EYE_1_Desc");}
            }
        
            public static string EVIL_EYE_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/EVIL_EYE_1_Name");}
            }
        
            public static string EVIL_EYE_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/EVIL_EYE_2_Desc");}
            }
        
            public static string EVIL_EYE_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/EVIL_EYE_2_Name");}
            }
        
            public static string EVIL_EYE_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/EVIL_EYE_3_Desc");}
            }
        
            public static string EVIL_EYE_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/EVIL_EYE_3_Name");}
            }
        
            /// <summary>
            /// FLAMING_DEATH is another two-word prefix. Its index is the first all-digit segment
            /// after the prefix, as in "Cards/FLAMING_DEATH_0_Desc", not the second segment.
            /// </summary>
            public static string FLAMING_DEATH_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/FLAMING_DEATH_0_Desc");}
            }
        
            public static string FLAMING_DEATH_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/FLAMING_DEATH_0_Name");}
            }
        
            public static string FLAMING_DEATH_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/FLAMING_DEATH_1_Desc");}
            }
        
            public static string FLAMING_DEATH_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/FLAMING_DEATH_1_Name");}
            }
        
            public static string FLAMING_DEATH_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/FLAMING_DEATH_2_Desc");}
            }
        
            public static string FLAMING_DEATH_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/FLAMING_DEATH_2_Name");}
            }
        
            public static string FLAMING_DEATH_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/FLAMING_DEATH_3_Desc");}
            }
        
            public static string FLAMING_DEATH_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/FLAMING_DEATH_3_Name");}
            }
        
            public static string GARGOYLE_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/GARGOYLE_0_Desc");}
            }
        
            public static string GARGOYLE_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/GARGOYLE_0_Name");}
            }
        
            public static string GARGOYLE_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/GARGOYLE_1_Desc");}
            }
        
            public static string GARGOYLE_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/GARGOYLE_1_Name");}
            }
        
            public static string GARGOYLE_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/GARGOYLE_2_Desc");}
            }
        
            public static string GARGOYLE_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/GARGOYLE_2_Name");}
            }
        
            public static string GARGOYLE_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/GARGOYLE_3_Desc");}
            }
        
            public static string GARGOYLE_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/GARGOYLE_3_Name");}
            }
        
            public static string GIANT_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/GIANT_0_Desc");}
            }
        
            public static string GIANT_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/GIANT_0_Name");}
            }
        
            public static string GIANT_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/GIANT_1_Desc");}
            }
        
            public static string GIANT_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/GIANT_1_Name");}
            }
        
            public static string GIANT_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/GIANT_2_Desc");}
            }
        
            public static string GIANT_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/GIANT_2_Name");}
            }
        
            public static string GIANT_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/GIANT_3_Desc");}
            }
        
            public static string GIANT_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/GIANT_3_Name");}
            }
        
            public static string GOBLIN_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/GOBLIN_0_Desc");}
            }
        
            public static string GOBLIN_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/GOBLIN_0_Name");}
            }
        
            public static string GOBLIN_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/GOBLIN_1_Desc");}
            }
        
            public static string GOBLIN_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/GOBLIN_1_Name");}
            }
        
            public static string GOBLIN_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/GOBLIN_2_Desc");}
            }
        
            public static string GOBLIN_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/GOBLIN_2_Name");}
            }
        
            public static string GOBLIN_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/GOBLIN_3_Desc");}
            }
        
            public static string GOBLIN_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/GOBLIN_3_Name");}
            }
        
            public static string GOLEM_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/GOLEM_0_Desc");}
            }
        
            public static string GOLEM_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/GOLEM_0_Name");}
            }
        
            public static string GOLEM_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/GOLEM_1_Desc");}
            }
        
            public static string GOLEM_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/GOLEM_1_Name");}
            }
        
            public static string GOLEM_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/GOLEM_2_Desc");}
            }
        
            public static string GOLEM_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/GOLEM_2_Name");}
            }
        
            public static string GOLEM_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/GOLEM_3_Desc");}
            }
        
            public static string GOLEM_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/GOLEM_3_Name");}
            }
        
            public static string GREMLIN_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/GREMLIN_0_Desc");}
            }
        
            public static string GREMLIN_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/GREMLIN_0_Name");}
            }
        
            public static string GREMLIN_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/GREMLIN_1_Desc");}
            }
        
            public static string GREMLIN_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/GREMLIN_1_Name");}
            }
        
            public static string GREMLIN_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/GREMLIN_2_Desc");}
            }
        
            public static string GREMLIN_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/GREMLIN_2_Name");}
            }
        
            public static string GREMLIN_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/GREMLIN_3_Desc");}
            }
        
            public static string GREMLIN_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/GREMLIN_3_Name");}
            }
        
            public static string HELLHOUND_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/HELLHOUND_0_Desc");}
            }
        
            public static string HELLHOUND_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/HELLHOUND_0_Name");}
            }
        
            public static string HELLHOUND_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/HELLHOUND_1_Desc");}
            }
        
            public static string HELLHOUND_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/HELLHOUND_1_Name");}
            }
        
            public static string HELLHOUND_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/HELLHOUND_2_Desc");}
            }
        
            public static string HELLHOUND_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/HELLHOUND_2_Name");}
            }
        
            public static string HELLHOUND_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/HELLHOUND_3_Desc");}
            }
        
            public static string HELLHOUND_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/HELLHOUND_3_Name");}
            }
        
            public static string KNIGHT_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/KNIGHT_0_Desc");}
            }
        
            public static string KNIGHT_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/KNIGHT_0_Name");}
            }
        
            public static string KNIGHT_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/KNIGHT_1_Desc");}
            }
        
            public static string KNIGHT_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/KNIGHT_1_Name");}
            }
        
            public static string KNIGHT_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/KNIGHT_2_Desc");}
            }
        
            public static string KNIGHT_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/KNIGHT_2_Name");}
            }
        
            public static string KNIGHT_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/KNIGHT_3_Desc");}
            }
        
            public static string KNIGHT_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/KNIGHT_3_Name");}
            }
        
            public static string LIZARD_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/LIZARD_0_Desc");}
            }
        
            public static string LIZARD_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/LIZARD_0_Name");}
            }
        
            public static string LIZARD_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/LIZARD_1_Desc");}
            }
        
            public static string LIZARD_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/LIZARD_1_Name");}
            }
        
            public static string LIZARD_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/LIZARD_2_Desc");}
            }
        
            public static string LIZARD_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/LIZARD_2_Name");}
            }
        
            public static string LIZARD_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/LIZARD_3_Desc");}
            }
        
            public static string LIZARD_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/LIZARD_3_Name");}
            }
        
            public static string MINOTAUR_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/MINOTAUR_0_Desc");}
            }
        
            public static string MINOTAUR_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/MINOTAUR_0_Name");}
            }
        
            public static string MINOTAUR_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/MINOTAUR_1_Desc");}
            }
        
            public static string MINOTAUR_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/MINOTAUR_1_Name");}
            }
        
            public static string MINOTAUR_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/MINOTAUR_2_Desc");}
            }
        
            public static string MINOTAUR_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/MINOTAUR_2_Name");}
            }
        
            public static string MINOTAUR_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/MINOTAUR_3_Desc");}
            }
        
            public static string MINOTAUR_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/MINOTAUR_3_Name");}
            }
        
            public static string MYSTIC_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/MYSTIC_0_Desc");}
            }
        
            public static string MYSTIC_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/MYSTIC_0_Name");}
            }
        
            public static string MYSTIC_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/MYSTIC_1_Desc");}
            }
        
            public static string MYSTIC_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/MYSTIC_1_Name");}
            }
        
            public static string MYSTIC_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/MYSTIC_2_Desc");}
            }
        
            public static string MYSTIC_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/MYSTIC_2_Name");}
            }
        
            public static string MYSTIC_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/MYSTIC_3_Desc");}
            }
        
            public static string MYSTIC_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/MYSTIC_3_Name");}
            }
        
            public static string NECROMANCER_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/NECROMANCER_0_Desc");}
            }
        
            public static string NECROMANCER_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/NECROMANCER_0_Name");}
            }
        
            public static string NECROMANCER_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/NECROMANCER_1_Desc");}
            }
        
            public static string NECROMANCER_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/NECROMANCER_1_Name");}
            }
        
            public static string NECROMANCER_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/NECROMANCER_2_Desc");}
            }
        
            public static string NECROMANCER_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/NECROMANCER_2_Name");}
            }
        
            public static string NECROMANCER_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/NECROMANCER_3_Desc");}
            }
        
            public static string NECROMANCER_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/NECROMANCER_3_Name");}
            }
        
            public static string OGRE_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/OGRE_0_Desc");}
            }
        
            public static string OGRE_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/OGRE_0_Name");}
            }
        
            public static string OGRE_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/OGRE_1_Desc");}
            }
        
            public static string OGRE_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/OGRE_1_Name");}
            }
        
            public static string OGRE_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/OGRE_2_Desc");}
            }
        
            public static string OGRE_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/OGRE_2_Name");}
            }
        
            public static string OGRE_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/OGRE_3_Desc");}
            }
        
            public static string OGRE_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/OGRE_3_Name");}
            }
        
            public static string PHOENIX_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/PHOENIX_0_Desc");}
            }
        
            public static string PHOENIX_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/PHOENIX_0_Name");}
            }
        
            public static string PHOENIX_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/PHOENIX_1_Desc");}
            }
        
            public static string PHOENIX_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/PHOENIX_1_Name");}
            }
        
            public static string PHOENIX_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/PHOENIX_2_Desc");}
            }
        
            public static string PHOENIX_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/PHOENIX_2_Name");}
            }
        
            public static string PHOENIX_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/PHOENIX_3_Desc");}
            }
        
            public static string PHOENIX_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/PHOENIX_3_Name");}
            }
        
            public static string RAT_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/RAT_0_Desc");}
            }
        
            public static string RAT_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/RAT_0_Name");}
            }
        
            public static string RAT_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/RAT_1_Desc");}
            }
        
            public static string RAT_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/RAT_1_Name");}
            }
        
            public static string RAT_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/RAT_2_Desc");}
            }
        
            public static string RAT_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/RAT_2_Name");}
            }
        
            public static string RAT_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/RAT_3_Desc");}
            }
        
            public static string RAT_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/RAT_3_Name");}
            }
        
            public static string ROGUE_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/ROGUE_0_Desc");}
            }
        
            public static string ROGUE_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/ROGUE_0_Name");}
            }
        
            public static string ROGUE_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/ROGUE_1_Desc");}
            }
        
            public static string ROGUE_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/ROGUE_1_Name");}
            }
        
            public static string ROGUE_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/ROGUE_2_Desc");}
            }
        
            public static string ROGUE_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/ROGUE_2_Name");}
            }
        
            public static string ROGUE_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/ROGUE_3_Desc");}
            }
        
            public static string ROGUE_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/ROGUE_3_Name");}
            }
        
            public static string SKELETON_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/SKELETON_0_Desc");}
            }
        
            public static string SKELETON_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/SKELETON_0_Name");}
            }
        
            public static string SKELETON_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/SKELETON_1_Desc");}
            }
        
            public static string SKELETON_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/SKELETON_1_Name");}
            }
        
            public static string SKELETON_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/SKELETON_2_Desc");}
            }
        
            public static string SKELETON_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/SKELETON_2_Name");}
            }
        
            public static string SKELETON_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/SKELETON_3_Desc");}
            }
        
            public static string SKELETON_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/SKELETON_3_Name");}
            }
        
            /// <summary>
            /// SKELETON_KING is a prefix of its own, listed after SKELETON. "Cards/SKELETON_0_Name"
            /// and "Cards/SKELETON_KING_0_Name" are different terms even though one starts with the
            /// other, so a text search for "Cards/SKELETON_" matches both groups.
            /// </summary>
            public static string SKELETON_KING_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/SKELETON_KING_0_Desc");}
            }
        
            public static string SKELETON_KING_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/SKELETON_KING_0_Name");}
            }
        
            public static string SKELETON_KING_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/SKELETON_KING_1_Desc");}
            }
        
            public static string SKELETON_KING_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/SKELETON_KING_1_Name");}
            }
        
            public static string SKELETON_KING_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/SKELETON_KING_2_Desc");}
            }
        
            public static string SKELETON_KING_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/SKELETON_KING_2_Name");}
            }
        
            public static string SKELETON_KING_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/SKELETON_KING_3_Desc");}
            }
        
            public static string SKELETON_KING_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/SKELETON_KING_3_Name");}
            }
        
            public static string SPIDER_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/SPIDER_0_Desc");}
            }
        
            public static string SPIDER_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/SPIDER_0_Name");}
            }
        
            public static string SPIDER_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/SPIDER_1_Desc");}
            }
        
            public static string SPIDER_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/SPIDER_1_Name");}
            }
        
            public static string SPIDER_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/SPIDER_2_Desc");}
            }
        
            public static string SPIDER_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/SPIDER_2_Name");}
            }
        
            public static string SPIDER_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/SPIDER_3_Desc");}
            }
        
            public static string SPIDER_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/SPIDER_3_Name");}
            }
        
            public static string URUK_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/URUK_0_Desc");}
            }
        
            public static string URUK_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/URUK_0_Name");}
            }
        
            public static string URUK_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/URUK_1_Desc");}
            }
        
            public static string URUK_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/URUK_1_Name");}
            }
        
            public static string URUK_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/URUK_2_Desc");}
            }
        
            public static string URUK_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/URUK_2_Name");}
            }
        
            public static string URUK_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/URUK_3_Desc");}
            }
        
            public static string URUK_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/URUK_3_Name");}
            }
        
            public static string VAMPIRE_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/VAMPIRE_0_Desc");}
            }
        
            public static string VAMPIRE_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/VAMPIRE_0_Name");}
            }
        
            public static string VAMPIRE_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/VAMPIRE_1_Desc");}
            }
        
            public static string VAMPIRE_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/VAMPIRE_1_Name");}
            }
        
            public static string VAMPIRE_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/VAMPIRE_2_Desc");}
            }
        
            public static string VAMPIRE_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/VAMPIRE_2_Name");}
            }
        
            public static string VAMPIRE_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/VAMPIRE_3_Desc");}
            }
        
            public static string VAMPIRE_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/VAMPIRE_3_Name");}
            }
        
            public static string WARRIOR_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WARRIOR_0_Desc");}
            }
        
            public static string WARRIOR_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/WARRIOR_0_Name");}
            }
        
            public static string WARRIOR_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WARRIOR_1_Desc");}
            }
        
            public static string WARRIOR_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/WARRIOR_1_Name");}
            }
        
            public static string WARRIOR_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WARRIOR_2_Desc");}
            }
        
            public static string WARRIOR_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/WARRIOR_2_Name");}
            }
        
            public static string WARRIOR_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WARRIOR_3_Desc");}
            }
        
            public static string WARRIOR_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/WARRIOR_3_Name");}
            }
        
            public static string WEREWOLF_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WEREWOLF_0_Desc");}
            }
        
            public static string WEREWOLF_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/WEREWOLF_0_Name");}
            }
        
            public static string WEREWOLF_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WEREWOLF_1_Desc");}
            }
        
            public static string WEREWOLF_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/WEREWOLF_1_Name");}
            }
        
            public static string WEREWOLF_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WEREWOLF_2_Desc");}
            }
        
            public static string WEREWOLF_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/WEREWOLF_2_Name");}
            }
        
            public static string WEREWOLF_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WEREWOLF_3_Desc");}
            }
        
            public static string WEREWOLF_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/WEREWOLF_3_Name");}
            }
        
            /// <summary>
            /// Desc and Name are looked up separately, so a card view that shows both text fields
            /// for WHITE_WALKER at index 0 makes two calls, one for "Cards/WHITE_WALKER_0_Desc" and
            /// one for "Cards/WHITE_WALKER_0_Name".
            /// </summary>
            public static string WHITE_WALKER_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WHITE_WALKER_0_Desc");}
            }
        
            public static string WHITE_WALKER_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/WHITE_WALKER_0_Name");}
            }
        
            public static string WHITE_WALKER_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WHITE_WALKER_1_Desc");}
            }
        
            public static string WHITE_WALKER_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/WHITE_WALKER_1_Name");}
            }
        
            public static string WHITE_WALKER_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WHITE_WALKER_2_Desc");}
            }
        
            public static string WHITE_WALKER_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/WHITE_WALKER_2_Name");}
            }
        
            public static string WHITE_WALKER_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WHITE_WALKER_3_Desc");}
            }
        
            public static string WHITE_WALKER_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/WHITE_WALKER_3_Name");}
            }
        
            public static string WISP_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WISP_0_Desc");}
            }
        
            public static string WISP_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/WISP_0_Name");}
            }
        
            public static string WISP_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WISP_1_Desc");}
            }
        
            public static string WISP_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/WISP_1_Name");}
            }
        
            public static string WISP_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WISP_2_Desc");}
            }
        
            public static string WISP_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/WISP_2_Name");}
            }
        
            public static string WISP_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WISP_3_Desc");}
            }
        
            public static string WISP_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/WISP_3_Name");}
            }
        
            /// <summary>
            /// WITCH_DOCTOR keys follow the same four-index pattern. The prefix "WITCH_DOCTOR" has
            /// to be written exactly, with its underscore, because the key is matched only through
            /// this literal.
            /// </summary>
            public static string WITCH_DOCTOR_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WITCH_DOCTOR_0_Desc");}
            }
        
            public static string WITCH_DOCTOR_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/WITCH_DOCTOR_0_Name");}
            }
        
            public static string WITCH_DOCTOR_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WITCH_DOCTOR_1_Desc");}
            }
        
            public static string WITCH_DOCTOR_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/WITCH_DOCTOR_1_Name");}
            }
        
            public static string WITCH_DOCTOR_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WITCH_DOCTOR_2_Desc");}
            }
        
            public static string WITCH_DOCTOR_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/WITCH_DOCTOR_2_Name");}
            }
        
            public static string WITCH_DOCTOR_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WITCH_DOCTOR_3_Desc");}
            }
        
            public static string WITCH_DOCTOR_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/WITCH_DOCTOR_3_Name");}
            }
        
            public static string WIZARD_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WIZARD_0_Desc");}
            }
        
            public static string WIZARD_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/WIZARD_0_Name");}
            }
        
            public static string WIZARD_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WIZARD_1_Desc");}
            }
        
            public static string WIZARD_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/WIZARD_1_Name");}
            }
        
            public static string WIZARD_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WIZARD_2_Desc");}
            }
        
            public static string WIZARD_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/WIZARD_2_Name");}
            }
        
            public static string WIZARD_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WIZARD_3_Desc");}
            }
        
            public static string WIZARD_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/WIZARD_3_Name");}
            }
        
            public static string WORM_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WORM_0_Desc");}
            }
        
            public static string WORM_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/WORM_0_Name");}
            }
        
            public static string WORM_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WORM_1_Desc");}
            }
        
            public static string WORM_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/WORM_1_Name");}
            }
        
            public static string WORM_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WORM_2_Desc");}
            }
        
            public static string WORM_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/WORM_2_Name");}
            }
        
            public static string WORM_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WORM_3_Desc");}
            }
        
            public static string WORM_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/WORM_3_Name");}
            }
        
            public static string WYVERN_0_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WYVERN_0_Desc");}
            }
        
            public static string WYVERN_0_Name 
            {
                get {return ScriptLocalization.Get("Cards/WYVERN_0_Name");}
            }
        
            public static string WYVERN_1_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WYVERN_1_Desc");}
            }
        
            public static string WYVERN_1_Name 
            {
                get {return ScriptLocalization.Get("Cards/WYVERN_1_Name");}
            }
        
            public static string WYVERN_2_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WYVERN_2_Desc");}
            }
        
            public static string WYVERN_2_Name 
            {
                get {return ScriptLocalization.Get("Cards/WYVERN_2_Name");}
            }
        
            public static string WYVERN_3_Desc 
            {
                get {return ScriptLocalization.Get("Cards/WYVERN_3_Desc");}
            }
        
            /// <summary>
            /// Last card key: WYVERN_3_Name reads "Cards/WYVERN_3_Name". A new card needs eight
            /// properties in this shape, added by hand, because nothing in the class lists or
            /// generates them at run time.
            /// </summary>
            public static string WYVERN_3_Name 
            {
                get {return ScriptLocalization.Get("Cards/WYVERN_3_Name");}
            }
        }

        /// <summary>
        /// Holds single-segment keys only, such as "ImmortalUI/NewDay". Deeper ImmortalUI keys such
        /// as "ImmortalUI/CardDescription/Armor" live in sibling classes like
        /// ImmortalUI_CardDescription, not in classes nested inside this one. As a result,
        /// ImmortalUI.CardDescription does not exist as a member, and the underscore form must be
        /// used.
        /// </summary>
        public static class ImmortalUI
        {
            public static string Congratulations 
            {
                get {return ScriptLocalization.Get("ImmortalUI/Congratulations");}
            }

            /// <summary>
            /// "ImmortalUI/ConnectionError" is separate from the top-level Disconnected and
            /// NotConnected keys. Each is read on its own, and no connection state is checked here.
            /// </summary>
            public static string ConnectionError 
            {
                get {return ScriptLocalization.Get("ImmortalUI/ConnectionError");}
            }

            public static string NewCardObtained 
            {
                get {return ScriptLocalization.Get("ImmortalUI/NewCardObtained");}
            }

            public static string NewDay 
            {
                get {return ScriptLocalization.Get("ImmortalUI/NewDay");}
            }

            public static string NewLevelReached 
            {
                get {return ScriptLocalization.Get("ImmortalUI/NewLevelReached");}
            }
        }

        /// <summary>
        /// Holds nineteen "ImmortalUI/CardDescription/..." keys. The underscore in the class name
        /// stands for the slash between ImmortalUI and CardDescription in each key. Worked trace:
        /// ImmortalUI_CardDescription.Hitpoints calls Get("ImmortalUI/CardDescription/Hitpoints"),
        /// which reaches GetTermTranslation with false and 0.
        /// </summary>
        public static class ImmortalUI_CardDescription
        {
            public static string Ability 
            {
                get {return ScriptLocalization.Get("ImmortalUI/CardDescription/Ability");}
            }

            public static string Armor 
            {
                get {return ScriptLocalization.Get("ImmortalUI/CardDescription/Armor");}
            }

            public static string AttackCount 
            {
                get {return ScriptLocalization.Get("ImmortalUI/CardDescription/AttackCount");}
            }

            /// <summary>
            /// The three AttackType_ keys, Mass, Single and Splash, are separate properties. There
            /// is no switch or table from an attack kind to a label, so the caller maps the kind to
            /// the matching property.
            /// </summary>
            public static string AttackType_Mass 
            {
                get {return ScriptLocalization.Get("ImmortalUI/CardDescription/AttackType_Mass");}
            }

            public static string AttackType_Single 
            {
                get {return ScriptLocalization.Get("ImmortalUI/CardDescription/AttackType_Single");}
            }

            public static string AttackType_Splash 
            {
                get {return ScriptLocalization.Get("ImmortalUI/CardDescription/AttackType_Splash");}
            }

            public static string Damage 
            {
                get {return ScriptLocalization.Get("ImmortalUI/CardDescription/Damage");}
            }

            public static string Hitpoints 
            {
                get {return ScriptLocalization.Get("ImmortalUI/CardDescription/Hitpoints");}
            }

            /// <summary>
            /// IgnoresTaunt, Taunt and TauntBreaker are three distinct keys that share a word. Each
            /// property fetches only its own literal.
            /// </summary>
            public static string IgnoresTaunt 
            {
                get {return ScriptLocalization.Get("ImmortalUI/CardDescription/IgnoresTaunt");}
            }

            public static string Initiative 
            {
                get {return ScriptLocalization.Get("ImmortalUI/CardDescription/Initiative");}
            }

            public static string LifeLeech 
            {
                get {return ScriptLocalization.Get("ImmortalUI/CardDescription/LifeLeech");}
            }

            /// <summary>
            /// Inside this class, the simple name Name binds to this property, which reads
            /// "ImmortalUI/CardDescription/Name". The top-level bare "Name" key is hidden here and
            /// needs ScriptLocalization.Name.
            /// </summary>
            public static string Name 
            {
                get {return ScriptLocalization.Get("ImmortalUI/CardDescription/Name");}
            }

            public static string Rarity 
            {
                get {return ScriptLocalization.Get("ImmortalUI/CardDescription/Rarity");}
            }

            public static string Shield 
            {
                get {return ScriptLocalization.Get("ImmortalUI/CardDescription/Shield");}
            }

            public static string Slots 
            {
                get {return ScriptLocalization.Get("ImmortalUI/CardDescription/Slots");}
            }

            public static string Taunt 
            {
                get {return ScriptLocalization.Get("ImmortalUI/CardDescription/Taunt");}
            }

            public static string TauntBreaker 
            {
                get {return ScriptLocalization.Get("ImmortalUI/CardDescription/TauntBreaker");}
            }

            /// <summary>
            /// "ImmortalUI/CardDescription/Thorns" is separate from the Tokens.THORNS_n_* keys.
            /// Both the path and the letter case differ, so the two never resolve to the same term.
            /// </summary>
            public static string Thorns 
            {
                get {return ScriptLocalization.Get("ImmortalUI/CardDescription/Thorns");}
            }

            /// <summary>
            /// Turns is the last label in this class. It is a fixed word, and any count of turns
            /// shown with it is added by the caller.
            /// </summary>
            public static string Turns 
            {
                get {return ScriptLocalization.Get("ImmortalUI/CardDescription/Turns");}
            }
        }

        /// <summary>
        /// Holds two keys under "ImmortalUI/CardSelection/". Nothing here checks whether a list is
        /// empty, so NoCardsHere is shown only when the caller reads it.
        /// </summary>
        public static class ImmortalUI_CardSelection
        {
            public static string Filter 
            {
                get {return ScriptLocalization.Get("ImmortalUI/CardSelection/Filter");}
            }

            public static string NoCardsHere 
            {
                get {return ScriptLocalization.Get("ImmortalUI/CardSelection/NoCardsHere");}
            }
        }

        /// <summary>
        /// Holds Desc and Title under "ImmortalUI/StuffShop/". Several nested classes have their
        /// own Title or Desc. Because each sits in a different class, the same member name maps to
        /// different keys, for example MM_Bazaar.Title to "MM/Bazaar/Title".
        /// </summary>
        public static class ImmortalUI_StuffShop
        {
            public static string Desc 
            {
                get {return ScriptLocalization.Get("ImmortalUI/StuffShop/Desc");}
            }

            public static string Title 
            {
                get {return ScriptLocalization.Get("ImmortalUI/StuffShop/Title");}
            }
        }

        /// <summary>
        /// Holds a single key, "ImmortalUI/TokenDescription/Effect". The class name carries the
        /// path segment, so the key reads as ImmortalUI_TokenDescription.Effect at the call site.
        /// </summary>
        public static class ImmortalUI_TokenDescription
        {
            public static string Effect 
            {
                get {return ScriptLocalization.Get("ImmortalUI/TokenDescription/Effect");}
            }
        }

        /// <summary>
        /// NoTokensHere has the same form as ImmortalUI_CardSelection.NoCardsHere but is a separate
        /// key under "ImmortalUI/TokenSelection/". Its Title also differs from
        /// ImmortalUI_StuffShop.Title.
        /// </summary>
        public static class ImmortalUI_TokenSelection
        {
            public static string NoTokensHere 
            {
                get {return ScriptLocalization.Get("ImmortalUI/TokenSelection/NoTokensHere");}
            }

            public static string Title 
            {
                get {return ScriptLocalization.Get("ImmortalUI/TokenSelection/Title");}
            }
        }

        /// <summary>
        /// Holds eighteen "Login/..." keys: Title and Body pairs for AlreadyLogged, Banned,
        /// LoginFailed and OldVersion, plus LogoText1 to LogoText10. The Title and Body of a pair
        /// are separate reads, so a dialog that shows both makes two lookups.
        /// </summary>
        public static class Login
        {
            public static string AlreadyLoggedBody 
            {
                get {return ScriptLocalization.Get("Login/AlreadyLoggedBody");}
            }

            public static string AlreadyLoggedTitle 
            {
                get {return ScriptLocalization.Get("Login/AlreadyLoggedTitle");}
            }

            public static string BannedBody 
            {
                get {return ScriptLocalization.Get("Login/BannedBody");}
            }

            public static string BannedTitle 
            {
                get {return ScriptLocalization.Get("Login/BannedTitle");}
            }

            public static string LoginFailedBody 
            {
                get {return ScriptLocalization.Get("Login/LoginFailedBody");}
            }

            public static string LoginFailedTitle 
            {
                get {return ScriptLocalization.Get("Login/LoginFailedTitle");}
            }

            public static string LogoText1 
            {
                get {return ScriptLocalization.Get("Login/LogoText1");}
            }

            /// <summary>
            /// Members are sorted by text, so LogoText10 sits between LogoText1 and LogoText2, and
            /// the order has no effect on lookups. Numbering runs from 1 to 10, and there is no
            /// indexed accessor, so any choice by number is made by the caller.
            /// </summary>
            public static string LogoText10 
            {
                get {return ScriptLocalization.Get("Login/LogoText10");}
            }

            public static string LogoText2 
            {
                get {return ScriptLocalization.Get("Login/LogoText2");}
            }

            public static string LogoText3 
            {
                get {return ScriptLocalization.Get("Login/LogoText3");}
            }

            public static string LogoText4 
            {
                get {return ScriptLocalization.Get("Login/LogoText4");}
            }

            public static string LogoText5 
            {
                get {return ScriptLocalization.Get("Login/LogoText5");}
            }

            public static string LogoText6 
            {
                get {return ScriptLocalization.Get("Login/LogoText6");}
            }

            public static string LogoText7 
            {
                get {return ScriptLocalization.Get("Login/LogoText7");}
            }

            public static string LogoText8 
            {
                get {return ScriptLocalization.Get("Login/LogoText8");}
            }

            public static string LogoText9 
            {
                get {return ScriptLocalization.Get("Login/LogoText9");}
            }

            /// <summary>
            /// OldVersionBody and OldVersionTitle return fixed text. No version number is checked
            /// or inserted here.
            /// </summary>
            public static string OldVersionBody 
            {
                get {return ScriptLocalization.Get("Login/OldVersionBody");}
            }

            public static string OldVersionTitle 
            {
                get {return ScriptLocalization.Get("Login/OldVersionTitle");}
            }
        }

        /// <summary>
        /// Holds sixteen single-segment "MM/..." keys, most of them ending in Button. Deeper
        /// "MM/&lt;Screen&gt;/..." keys are in sibling classes such as MM_Bazaar. For example,
        /// MM.ForgeButton reads "MM/ForgeButton", which is unrelated to MM_ForgeCards.ForgeButton
        /// reading "MM/ForgeCards/ForgeButton".
        /// </summary>
        public static class MM
        {
            public static string AchievementsButton 
            {
                get {return ScriptLocalization.Get("MM/AchievementsButton");}
            }

            public static string BattlegroundsButton 
            {
                get {return ScriptLocalization.Get("MM/BattlegroundsButton");}
            }

            public static string BazaarButton 
            {
                get {return ScriptLocalization.Get("MM/BazaarButton");}
            }

            public static string CasinoButton 
            {
                get {return ScriptLocalization.Get("MM/CasinoButton");}
            }

            public static string DailyQuestsButton 
            {
                get {return ScriptLocalization.Get("MM/DailyQuestsButton");}
            }

            public static string DrawCardsButton 
            {
                get {return ScriptLocalization.Get("MM/DrawCardsButton");}
            }

            public static string DrawTokensButton 
            {
                get {return ScriptLocalization.Get("MM/DrawTokensButton");}
            }

            public static string EditDeckButton 
            {
                get {return ScriptLocalization.Get("MM/EditDeckButton");}
            }

            public static string EnchantedChamberButton 
            {
                get {return ScriptLocalization.Get("MM/EnchantedChamberButton");}
            }

            public static string ForgeButton 
            {
                get {return ScriptLocalization.Get("MM/ForgeButton");}
            }

            public static string LinkFBButton 
            {
                get {return ScriptLocalization.Get("MM/LinkFBButton");}
            }

            /// <summary>
            /// MM.LoginButton reads "MM/LoginButton" and has no tie to the Login class, whose keys
            /// all start with "Login/".
            /// </summary>
            public static string LoginButton 
            {
                get {return ScriptLocalization.Get("MM/LoginButton");}
            }

            public static string MainCampaignButton 
            {
                get {return ScriptLocalization.Get("MM/MainCampaignButton");}
            }

            public static string MoreGamesButton 
            {
                get {return ScriptLocalization.Get("MM/MoreGamesButton");}
            }

            /// <summary>
            /// No time value is formatted here. NewDayIn returns only the stored text, so any
            /// countdown shown with it is built by the caller.
            /// </summary>
            public static string NewDayIn 
            {
                get {return ScriptLocalization.Get("MM/NewDayIn");}
            }

            public static string SignInRewardsButton 
            {
                get {return ScriptLocalization.Get("MM/SignInRewardsButton");}
            }
        }

        /// <summary>
        /// "MM/Achievements/Title" and "MM/Achievements/RewardTitle" are separate from the
        /// Achievements class, whose keys have no MM/ prefix. MM_Achievements.Title and
        /// Achievements.BattlesWon_Desc are therefore unrelated terms.
        /// </summary>
        public static class MM_Achievements
        {
            public static string RewardTitle 
            {
                get {return ScriptLocalization.Get("MM/Achievements/RewardTitle");}
            }

            public static string Title 
            {
                get {return ScriptLocalization.Get("MM/Achievements/Title");}
            }
        }

        /// <summary>
        /// Holds seven "MM/Backpack/..." keys. CantLoadInventory, InventoryEmpty and
        /// LoadingInventory are separate labels, and no state is checked here, so the caller picks
        /// the one that fits.
        /// </summary>
        public static class MM_Backpack
        {
            public static string CantLoadInventory 
            {
                get {return ScriptLocalization.Get("MM/Backpack/CantLoadInventory");}
            }

            public static string EnterCode 
            {
                get {return ScriptLocalization.Get("MM/Backpack/EnterCode");}
            }

            public static string InventoryEmpty 
            {
                get {return ScriptLocalization.Get("MM/Backpack/InventoryEmpty");}
            }

            public static string LoadingInventory 
            {
                get {return ScriptLocalization.Get("MM/Backpack/LoadingInventory");}
            }

            public static string RedeemButton 
            {
                get {return ScriptLocalization.Get("MM/Backpack/RedeemButton");}
            }

            public static string RedeemSuccess 
            {
                get {return ScriptLocalization.Get("MM/Backpack/RedeemSuccess");}
            }

            public static string Title 
            {
                get {return ScriptLocalization.Get("MM/Backpack/Title");}
            }
        }

        /// <summary>
        /// Hours is a fixed label, and no count of hours is inserted. AreYouSure and Title are the
        /// other two keys under "MM/Bazaar/".
        /// </summary>
        public static class MM_Bazaar
        {
            public static string AreYouSure 
            {
                get {return ScriptLocalization.Get("MM/Bazaar/AreYouSure");}
            }

            public static string Hours 
            {
                get {return ScriptLocalization.Get("MM/Bazaar/Hours");}
            }

            public static string Title 
            {
                get {return ScriptLocalization.Get("MM/Bazaar/Title");}
            }
        }

        /// <summary>
        /// Spin and SpinFree are two separate keys under "MM/Casino/". Nothing here decides which
        /// one applies, so the caller reads the right one.
        /// </summary>
        public static class MM_Casino
        {
            public static string ChooseReward 
            {
                get {return ScriptLocalization.Get("MM/Casino/ChooseReward");}
            }

            public static string Spin 
            {
                get {return ScriptLocalization.Get("MM/Casino/Spin");}
            }

            public static string SpinFree 
            {
                get {return ScriptLocalization.Get("MM/Casino/SpinFree");}
            }

            public static string TakeReward 
            {
                get {return ScriptLocalization.Get("MM/Casino/TakeReward");}
            }

            public static string Title 
            {
                get {return ScriptLocalization.Get("MM/Casino/Title");}
            }
        }

        /// <summary>
        /// Holds eighteen keys: seven Quest_&lt;Kind&gt;_Name and _Desc pairs plus Exchange,
        /// ExchangeInfo, Reward and Title. Inside this class, Reward means "MM/DailyQuests/Reward"
        /// and hides the top-level bare "Reward" key.
        /// </summary>
        public static class MM_DailyQuests
        {
            public static string Exchange 
            {
                get {return ScriptLocalization.Get("MM/DailyQuests/Exchange");}
            }

            public static string ExchangeInfo 
            {
                get {return ScriptLocalization.Get("MM/DailyQuests/ExchangeInfo");}
            }

            /// <summary>
            /// Members are sorted by text, so each quest lists Desc before Name. The pair for one
            /// kind is two adjacent properties, such as Quest_DrawCards_Desc and
            /// Quest_DrawCards_Name.
            /// </summary>
            public static string Quest_DrawCards_Desc 
            {
                get {return ScriptLocalization.Get("MM/DailyQuests/Quest_DrawCards_Desc");}
            }

            public static string Quest_DrawCards_Name 
            {
                get {return ScriptLocalization.Get("MM/DailyQuests/Quest_DrawCards_Name");}
            }

            public static string Quest_GangsDefeated_Desc 
            {
                get {return ScriptLocalization.Get("MM/DailyQuests/Quest_GangsDefeated_Desc");}
            }

            public static string Quest_GangsDefeated_Name 
            {
                get {return ScriptLocalization.Get("MM/DailyQuests/Quest_GangsDefeated_Name");}
            }

            public static string Quest_MergeCards_Desc 
            {
                get {return ScriptLocalization.Get("MM/DailyQuests/Quest_MergeCards_Desc");}
            }

            public static string Quest_MergeCards_Name 
            {
                get {return ScriptLocalization.Get("MM/DailyQuests/Quest_MergeCards_Name");}
            }

            public static string Quest_MergeTokens_Desc 
            {
                get {return ScriptLocalization.Get("MM/DailyQuests/Quest_MergeTokens_Desc");}
            }

            public static string Quest_MergeTokens_Name 
            {
                get {return ScriptLocalization.Get("MM/DailyQuests/Quest_MergeTokens_Name");}
            }

            public static string Quest_RubiesStolen_Desc 
            {
                get {return ScriptLocalization.Get("MM/DailyQuests/Quest_RubiesStolen_Desc");}
            }

            public static string Quest_RubiesStolen_Name 
            {
                get {return ScriptLocalization.Get("MM/DailyQuests/Quest_RubiesStolen_Name");}
            }

            /// <summary>
            /// Quest_SpendGems reads "MM/DailyQuests/Quest_SpendGems_Desc" and has no tie to the
            /// Achievements keys for GemsSpent, even though the words overlap.
            /// </summary>
            public static string Quest_SpendGems_Desc 
            {
                get {return ScriptLocalization.Get("MM/DailyQuests/Quest_SpendGems_Desc");}
            }

            public static string Quest_SpendGems_Name 
            {
                get {return ScriptLocalization.Get("MM/DailyQuests/Quest_SpendGems_Name");}
            }

            public static string Quest_WinBattles_Desc 
            {
                get {return ScriptLocalization.Get("MM/DailyQuests/Quest_WinBattles_Desc");}
            }

            public static string Quest_WinBattles_Name 
            {
                get {return ScriptLocalization.Get("MM/DailyQuests/Quest_WinBattles_Name");}
            }

            public static string Reward 
            {
                get {return ScriptLocalization.Get("MM/DailyQuests/Reward");}
            }

            public static string Title 
            {
                get {return ScriptLocalization.Get("MM/DailyQuests/Title");}
            }
        }

        /// <summary>
        /// Holds three keys under "MM/Disenchantment/". It is separate from
        /// MM_EnchantedChamber.Disenchantment, a string property that reads
        /// "MM/EnchantedChamber/Disenchantment".
        /// </summary>
        public static class MM_Disenchantment
        {
            public static string Desc 
            {
                get {return ScriptLocalization.Get("MM/Disenchantment/Desc");}
            }

            public static string DisenchantButton 
            {
                get {return ScriptLocalization.Get("MM/Disenchantment/DisenchantButton");}
            }

            public static string Title 
            {
                get {return ScriptLocalization.Get("MM/Disenchantment/Title");}
            }
        }

        /// <summary>
        /// The 1 and 5 in Draw1x and Draw5x are part of the key names. No number parameter exists,
        /// so these properties return the same key's text whatever the caller does.
        /// </summary>
        public static class MM_DrawCards
        {
            public static string Draw1x 
            {
                get {return ScriptLocalization.Get("MM/DrawCards/Draw1x");}
            }

            public static string Draw5x 
            {
                get {return ScriptLocalization.Get("MM/DrawCards/Draw5x");}
            }

            public static string LegendaryGuaranteed 
            {
                get {return ScriptLocalization.Get("MM/DrawCards/LegendaryGuaranteed");}
            }

            public static string Title 
            {
                get {return ScriptLocalization.Get("MM/DrawCards/Title");}
            }
        }

        /// <summary>
        /// Holds three keys under "MM/DrawTokens/". DrawButton here reads a different key from
        /// MM.DrawTokensButton, which reads "MM/DrawTokensButton".
        /// </summary>
        public static class MM_DrawTokens
        {
            public static string DrawButton 
            {
                get {return ScriptLocalization.Get("MM/DrawTokens/DrawButton");}
            }

            public static string Info 
            {
                get {return ScriptLocalization.Get("MM/DrawTokens/Info");}
            }

            public static string Title 
            {
                get {return ScriptLocalization.Get("MM/DrawTokens/Title");}
            }
        }

        /// <summary>
        /// Holds four keys under "MM/EditDeck/". LockedSlot and TapToAdd are fixed texts, and no
        /// deck or slot state is checked here.
        /// </summary>
        public static class MM_EditDeck
        {
            public static string EditButton 
            {
                get {return ScriptLocalization.Get("MM/EditDeck/EditButton");}
            }

            public static string LockedSlot 
            {
                get {return ScriptLocalization.Get("MM/EditDeck/LockedSlot");}
            }

            public static string TapToAdd 
            {
                get {return ScriptLocalization.Get("MM/EditDeck/TapToAdd");}
            }

            public static string Title 
            {
                get {return ScriptLocalization.Get("MM/EditDeck/Title");}
            }
        }

        /// <summary>
        /// Disenchantment and Evolution are string properties here with the same names as the
        /// sibling classes MM_Disenchantment and MM_Evolution. MM_EnchantedChamber.Evolution reads
        /// "MM/EnchantedChamber/Evolution", not any MM/Evolution key.
        /// </summary>
        public static class MM_EnchantedChamber
        {
            public static string Disenchantment 
            {
                get {return ScriptLocalization.Get("MM/EnchantedChamber/Disenchantment");}
            }

            public static string Evolution 
            {
                get {return ScriptLocalization.Get("MM/EnchantedChamber/Evolution");}
            }

            public static string Title 
            {
                get {return ScriptLocalization.Get("MM/EnchantedChamber/Title");}
            }
        }

        /// <summary>
        /// Holds three keys under "MM/Evolution/". Evolve and Title here are unrelated to
        /// MM_EnchantedChamber.Evolution.
        /// </summary>
        public static class MM_Evolution
        {
            public static string Desc 
            {
                get {return ScriptLocalization.Get("MM/Evolution/Desc");}
            }

            public static string Evolve 
            {
                get {return ScriptLocalization.Get("MM/Evolution/Evolve");}
            }

            public static string Title 
            {
                get {return ScriptLocalization.Get("MM/Evolution/Title");}
            }
        }

        /// <summary>
        /// ForgeCards and ForgeTokens are strings here, while MM_ForgeCards and MM_ForgeTokens are
        /// sibling classes. MM_Forge.ForgeCards reads "MM/Forge/ForgeCards", and Imbue reads
        /// "MM/Forge/Imbue", separate from the MM_Imbue class.
        /// </summary>
        public static class MM_Forge
        {
            public static string ForgeCards 
            {
                get {return ScriptLocalization.Get("MM/Forge/ForgeCards");}
            }

            public static string ForgeTokens 
            {
                get {return ScriptLocalization.Get("MM/Forge/ForgeTokens");}
            }

            public static string Imbue 
            {
                get {return ScriptLocalization.Get("MM/Forge/Imbue");}
            }

            public static string Title 
            {
                get {return ScriptLocalization.Get("MM/Forge/Title");}
            }
        }

        /// <summary>
        /// Holds five keys under "MM/ForgeCards/". Inside this class, ChooseCard binds to the local
        /// property reading "MM/ForgeCards/ChooseCard". The top-level "ChooseCard" key is reached
        /// there only as ScriptLocalization.ChooseCard.
        /// </summary>
        public static class MM_ForgeCards
        {
            public static string BulkForge 
            {
                get {return ScriptLocalization.Get("MM/ForgeCards/BulkForge");}
            }

            public static string ChooseCard 
            {
                get {return ScriptLocalization.Get("MM/ForgeCards/ChooseCard");}
            }

            public static string Description 
            {
                get {return ScriptLocalization.Get("MM/ForgeCards/Description");}
            }

            public static string ForgeButton 
            {
                get {return ScriptLocalization.Get("MM/ForgeCards/ForgeButton");}
            }

            public static string Title 
            {
                get {return ScriptLocalization.Get("MM/ForgeCards/Title");}
            }
        }

        /// <summary>
        /// ChooseToken here reads "MM/ForgeTokens/ChooseToken", and MM_Imbue.ChooseToken reads
        /// "MM/Imbue/ChooseToken". They have the same member name but different keys.
        /// </summary>
        public static class MM_ForgeTokens
        {
            public static string ChooseToken 
            {
                get {return ScriptLocalization.Get("MM/ForgeTokens/ChooseToken");}
            }

            public static string Description 
            {
                get {return ScriptLocalization.Get("MM/ForgeTokens/Description");}
            }

            public static string Title 
            {
                get {return ScriptLocalization.Get("MM/ForgeTokens/Title");}
            }
        }

        /// <summary>
        /// Holds four keys under "MM/GemMine/". ShopNotInitialized is fixed text, and no shop state
        /// is read here, so showing it is the caller's decision.
        /// </summary>
        public static class MM_GemMine
        {
            public static string OneTimePurchase 
            {
                get {return ScriptLocalization.Get("MM/GemMine/OneTimePurchase");}
            }

            public static string RegularPurchase 
            {
                get {return ScriptLocalization.Get("MM/GemMine/RegularPurchase");}
            }

            public static string ShopNotInitialized 
            {
                get {return ScriptLocalization.Get("MM/GemMine/ShopNotInitialized");}
            }

            public static string Title 
            {
                get {return ScriptLocalization.Get("MM/GemMine/Title");}
            }
        }

        /// <summary>
        /// Holds seven keys under "MM/Imbue/", with paired button and description labels for imbue
        /// and remove. ReallyRemoveAllTokens is a fixed prompt, and no confirmation logic is
        /// attached here.
        /// </summary>
        public static class MM_Imbue
        {
            public static string ChooseToken 
            {
                get {return ScriptLocalization.Get("MM/Imbue/ChooseToken");}
            }

            public static string ImbueButton 
            {
                get {return ScriptLocalization.Get("MM/Imbue/ImbueButton");}
            }

            public static string ImbueDesc 
            {
                get {return ScriptLocalization.Get("MM/Imbue/ImbueDesc");}
            }

            public static string ReallyRemoveAllTokens 
            {
                get {return ScriptLocalization.Get("MM/Imbue/ReallyRemoveAllTokens");}
            }

            public static string RemoveButton 
            {
                get {return ScriptLocalization.Get("MM/Imbue/RemoveButton");}
            }

            public static string RemoveDesc 
            {
                get {return ScriptLocalization.Get("MM/Imbue/RemoveDesc");}
            }

            public static string Title 
            {
                get {return ScriptLocalization.Get("MM/Imbue/Title");}
            }
        }

        /// <summary>
        /// Holds nine keys under "MM/LinkFB/". Desc_1, Desc_2 and Desc_Bonus are separate terms, so
        /// a screen that shows all three makes three lookups.
        /// </summary>
        public static class MM_LinkFB
        {
            public static string Desc_1 
            {
                get {return ScriptLocalization.Get("MM/LinkFB/Desc_1");}
            }

            public static string Desc_2 
            {
                get {return ScriptLocalization.Get("MM/LinkFB/Desc_2");}
            }

            public static string Desc_Bonus 
            {
                get {return ScriptLocalization.Get("MM/LinkFB/Desc_Bonus");}
            }

            public static string LinkAlreadyLinked 
            {
                get {return ScriptLocalization.Get("MM/LinkFB/LinkAlreadyLinked");}
            }

            public static string LinkButton 
            {
                get {return ScriptLocalization.Get("MM/LinkFB/LinkButton");}
            }

            public static string LinkFailed 
            {
                get {return ScriptLocalization.Get("MM/LinkFB/LinkFailed");}
            }

            public static string LinkSuccessful 
            {
                get {return ScriptLocalization.Get("MM/LinkFB/LinkSuccessful");}
            }

            public static string RelinkButton 
            {
                get {return ScriptLocalization.Get("MM/LinkFB/RelinkButton");}
            }

            public static string Title 
            {
                get {return ScriptLocalization.Get("MM/LinkFB/Title");}
            }
        }

        /// <summary>
        /// ExpiresIn is fixed text, and no time is inserted. CurrentOffers is the other key under
        /// "MM/Offers/".
        /// </summary>
        public static class MM_Offers
        {
            public static string CurrentOffers 
            {
                get {return ScriptLocalization.Get("MM/Offers/CurrentOffers");}
            }

            public static string ExpiresIn 
            {
                get {return ScriptLocalization.Get("MM/Offers/ExpiresIn");}
            }
        }

        /// <summary>
        /// Two underscores in the class name stand for two slashes in each key.
        /// MM_Offers_Myth2nd.Title reads "MM/Offers/Myth2nd/Title", three segments below the root,
        /// and it is not a member of MM_Offers.
        /// </summary>
        public static class MM_Offers_Myth2nd
        {
            public static string Desc_1 
            {
                get {return ScriptLocalization.Get("MM/Offers/Myth2nd/Desc_1");}
            }

            public static string Desc_2 
            {
                get {return ScriptLocalization.Get("MM/Offers/Myth2nd/Desc_2");}
            }

            public static string Title 
            {
                get {return ScriptLocalization.Get("MM/Offers/Myth2nd/Title");}
            }
        }

        /// <summary>
        /// Holds five keys under "MM/Profile/". NextUpdate and NextUpdateInfo are separate terms,
        /// and BugReportSuccessBody has no matching title key in this class.
        /// </summary>
        public static class MM_Profile
        {
            public static string BugReportSuccessBody 
            {
                get {return ScriptLocalization.Get("MM/Profile/BugReportSuccessBody");}
            }

            public static string BugsHere 
            {
                get {return ScriptLocalization.Get("MM/Profile/BugsHere");}
            }

            public static string NextUpdate 
            {
                get {return ScriptLocalization.Get("MM/Profile/NextUpdate");}
            }

            public static string NextUpdateInfo 
            {
                get {return ScriptLocalization.Get("MM/Profile/NextUpdateInfo");}
            }

            public static string ProfileTitle 
            {
                get {return ScriptLocalization.Get("MM/Profile/ProfileTitle");}
            }
        }

        /// <summary>
        /// Holds three keys under "MM/RateMe/". RateMeButton, Text and Title are each fetched on
        /// their own.
        /// </summary>
        public static class MM_RateMe
        {
            public static string RateMeButton 
            {
                get {return ScriptLocalization.Get("MM/RateMe/RateMeButton");}
            }

            public static string Text 
            {
                get {return ScriptLocalization.Get("MM/RateMe/Text");}
            }

            public static string Title 
            {
                get {return ScriptLocalization.Get("MM/RateMe/Title");}
            }
        }

        /// <summary>
        /// Day and DayCounter are fixed texts, and no day number is inserted by these properties.
        /// Title is the third key under "MM/SignIn/".
        /// </summary>
        public static class MM_SignIn
        {
            public static string Day 
            {
                get {return ScriptLocalization.Get("MM/SignIn/Day");}
            }

            public static string DayCounter 
            {
                get {return ScriptLocalization.Get("MM/SignIn/DayCounter");}
            }

            public static string Title 
            {
                get {return ScriptLocalization.Get("MM/SignIn/Title");}
            }
        }

        /// <summary>
        /// Holds VIP_desc_1 to VIP_desc_13 plus VIPPurchaseDescription. Members are sorted by text,
        /// so _10 to _13 sit between _1 and _2. The lower-case desc is part of each key and differs
        /// in case from the _Desc suffix used elsewhere. Whether matching ignores case is up to
        /// LocalizationManager, so the literal must keep this spelling.
        /// </summary>
        public static class MM_VIP
        {
            public static string VIP_desc_1 
            {
                get {return ScriptLocalization.Get("MM/VIP/VIP_desc_1");}
            }

            public static string VIP_desc_10 
            {
                get {return ScriptLocalization.Get("MM/VIP/VIP_desc_10");}
            }

            public static string VIP_desc_11 
            {
                get {return ScriptLocalization.Get("MM/VIP/VIP_desc_11");}
            }

            public static string VIP_desc_12 
            {
                get {return ScriptLocalization.Get("MM/VIP/VIP_desc_12");}
            }

            public static string VIP_desc_13 
            {
                get {return ScriptLocalization.Get("MM/VIP/VIP_desc_13");}
            }

            public static string VIP_desc_2 
            {
                get {return ScriptLocalization.Get("MM/VIP/VIP_desc_2");}
            }

            public static string VIP_desc_3 
            {
                get {return ScriptLocalization.Get("MM/VIP/VIP_desc_3");}
            }

            public static string VIP_desc_4 
            {
                get {return ScriptLocalization.Get("MM/VIP/VIP_desc_4");}
            }

            public static string VIP_desc_5 
            {
                get {return ScriptLocalization.Get("MM/VIP/VIP_desc_5");}
            }

            public static string VIP_desc_6 
            {
                get {return ScriptLocalization.Get("MM/VIP/VIP_desc_6");}
            }

            public static string VIP_desc_7 
            {
                get {return ScriptLocalization.Get("MM/VIP/VIP_desc_7");}
            }

            public static string VIP_desc_8 
            {
                get {return ScriptLocalization.Get("MM/VIP/VIP_desc_8");}
            }

            public static string VIP_desc_9 
            {
                get {return ScriptLocalization.Get("MM/VIP/VIP_desc_9");}
            }

            public static string VIPPurchaseDescription 
            {
                get {return ScriptLocalization.Get("MM/VIP/VIPPurchaseDescription");}
            }
        }

        /// <summary>
        /// Holds three "MP/Arena/..." keys. The deeper Enemy and Info keys are in the sibling
        /// classes MP_Arena_Enemy and MP_Arena_Info. MP_Main.Arena, a string, reads "MP/Main/Arena"
        /// and is not this class.
        /// </summary>
        public static class MP_Arena
        {
            public static string Desc 
            {
                get {return ScriptLocalization.Get("MP/Arena/Desc");}
            }

            public static string RankPosition 
            {
                get {return ScriptLocalization.Get("MP/Arena/RankPosition");}
            }

            public static string SwitchLeaderboards 
            {
                get {return ScriptLocalization.Get("MP/Arena/SwitchLeaderboards");}
            }
        }

        /// <summary>
        /// Holds four keys under "MP/Arena/Enemy/". IfWin and IfLose are separate terms, so the
        /// caller picks one or shows both.
        /// </summary>
        public static class MP_Arena_Enemy
        {
            public static string HighBet 
            {
                get {return ScriptLocalization.Get("MP/Arena/Enemy/HighBet");}
            }

            public static string IfLose 
            {
                get {return ScriptLocalization.Get("MP/Arena/Enemy/IfLose");}
            }

            public static string IfWin 
            {
                get {return ScriptLocalization.Get("MP/Arena/Enemy/IfWin");}
            }

            public static string Rank 
            {
                get {return ScriptLocalization.Get("MP/Arena/Enemy/Rank");}
            }
        }

        /// <summary>
        /// Holds four keys under "MP/Arena/Info/". Its Desc and Title are separate from
        /// MP_Arena.Desc, which sits one segment higher.
        /// </summary>
        public static class MP_Arena_Info
        {
            public static string Desc 
            {
                get {return ScriptLocalization.Get("MP/Arena/Info/Desc");}
            }

            public static string Rank1 
            {
                get {return ScriptLocalization.Get("MP/Arena/Info/Rank1");}
            }

            public static string RewardRank 
            {
                get {return ScriptLocalization.Get("MP/Arena/Info/RewardRank");}
            }

            public static string Title 
            {
                get {return ScriptLocalization.Get("MP/Arena/Info/Title");}
            }
        }

        /// <summary>
        /// Arena and Raids are strings here with the same words as the MP_Arena and MP_Raids
        /// classes. MP_Main.Raids reads "MP/Main/Raids".
        /// </summary>
        public static class MP_Main
        {
            public static string Arena 
            {
                get {return ScriptLocalization.Get("MP/Main/Arena");}
            }

            public static string Raids 
            {
                get {return ScriptLocalization.Get("MP/Main/Raids");}
            }
        }

        /// <summary>
        /// Holds six keys under "MP/Raids/". NoShield here reads "MP/Raids/NoShield", separate from
        /// MP_Raids_RaidingWorld.NoShield under "MP/Raids/RaidingWorld/".
        /// </summary>
        public static class MP_Raids
        {
            public static string Market 
            {
                get {return ScriptLocalization.Get("MP/Raids/Market");}
            }

            public static string NoShield 
            {
                get {return ScriptLocalization.Get("MP/Raids/NoShield");}
            }

            public static string Raid 
            {
                get {return ScriptLocalization.Get("MP/Raids/Raid");}
            }

            public static string Retaliation 
            {
                get {return ScriptLocalization.Get("MP/Raids/Retaliation");}
            }

            public static string ShieldDesc 
            {
                get {return ScriptLocalization.Get("MP/Raids/ShieldDesc");}
            }

            public static string ShieldWarning 
            {
                get {return ScriptLocalization.Get("MP/Raids/ShieldWarning");}
            }
        }

        /// <summary>
        /// Holds twenty-nine keys under "MP/Raids/Market/". Its Cards and Tokens properties hide
        /// the nested Cards and Tokens classes inside this class, so code here must write
        /// ScriptLocalization.Cards.ANGEL_0_Name rather than Cards.ANGEL_0_Name.
        /// </summary>
        public static class MP_Raids_Market
        {
            public static string BarrelOfGems 
            {
                get {return ScriptLocalization.Get("MP/Raids/Market/BarrelOfGems");}
            }

            public static string BarrelOfGems_Desc 
            {
                get {return ScriptLocalization.Get("MP/Raids/Market/BarrelOfGems_Desc");}
            }

            public static string BucketOfGems 
            {
                get {return ScriptLocalization.Get("MP/Raids/Market/BucketOfGems");}
            }

            public static string BucketOfGems_Desc 
            {
                get {return ScriptLocalization.Get("MP/Raids/Market/BucketOfGems_Desc");}
            }

            /// <summary>
            /// BucketOfGems has three keys, the name, _Desc and _DescRepeatable. BarrelOfGems and
            /// CrateOfGems have only the name and _Desc.
            /// </summary>
            public static string BucketOfGems_DescRepeatable 
            {
                get {return ScriptLocalization.Get("MP/Raids/Market/BucketOfGems_DescRepeatable");}
            }

            public static string Cards 
            {
                get {return ScriptLocalization.Get("MP/Raids/Market/Cards");}
            }

            public static string CrateOfGems 
            {
                get {return ScriptLocalization.Get("MP/Raids/Market/CrateOfGems");}
            }

            public static string CrateOfGems_Desc 
            {
                get {return ScriptLocalization.Get("MP/Raids/Market/CrateOfGems_Desc");}
            }

            public static string EpicCardDesc 
            {
                get {return ScriptLocalization.Get("MP/Raids/Market/EpicCardDesc");}
            }

            public static string EpicCardTitle 
            {
                get {return ScriptLocalization.Get("MP/Raids/Market/EpicCardTitle");}
            }

            public static string LegendaryCardDesc 
            {
                get {return ScriptLocalization.Get("MP/Raids/Market/LegendaryCardDesc");}
            }

            public static string LegendaryCardTitle 
            {
                get {return ScriptLocalization.Get("MP/Raids/Market/LegendaryCardTitle");}
            }

            /// <summary>
            /// MaxLevelReached is fixed text, and no level comparison happens here. The caller
            /// decides when to read it.
            /// </summary>
            public static string MaxLevelReached 
            {
                get {return ScriptLocalization.Get("MP/Raids/Market/MaxLevelReached");}
            }

            public static string Misc 
            {
                get {return ScriptLocalization.Get("MP/Raids/Market/Misc");}
            }

            public static string MythicalCardDesc 
            {
                get {return ScriptLocalization.Get("MP/Raids/Market/MythicalCardDesc");}
            }

            public static string MythicalCardTitle 
            {
                get {return ScriptLocalization.Get("MP/Raids/Market/MythicalCardTitle");}
            }

            public static string RaidsShieldDesc 
            {
                get {return ScriptLocalization.Get("MP/Raids/Market/RaidsShieldDesc");}
            }

            public static string RaidsShieldTitle 
            {
                get {return ScriptLocalization.Get("MP/Raids/Market/RaidsShieldTitle");}
            }

            public static string RetaliationDesc 
            {
                get {return ScriptLocalization.Get("MP/Raids/Market/RetaliationDesc");}
            }

            public static string RetaliationTitle 
            {
                get {return ScriptLocalization.Get("MP/Raids/Market/RetaliationTitle");}
            }

            public static string RubyMineDesc 
            {
                get {return ScriptLocalization.Get("MP/Raids/Market/RubyMineDesc");}
            }

            public static string RubyMineTitle 
            {
                get {return ScriptLocalization.Get("MP/Raids/Market/RubyMineTitle");}
            }

            public static string RubyStorageDesc 
            {
                get {return ScriptLocalization.Get("MP/Raids/Market/RubyStorageDesc");}
            }

            public static string RubyStorageTitle 
            {
                get {return ScriptLocalization.Get("MP/Raids/Market/RubyStorageTitle");}
            }

            public static string SpecificCardDesc 
            {
                get {return ScriptLocalization.Get("MP/Raids/Market/SpecificCardDesc");}
            }

            /// <summary>
            /// SpecificCardDesc, SpecificTokenDesc and TokenDesc are three separate keys. The
            /// Specific forms are not built from the plain one.
            /// </summary>
            public static string SpecificTokenDesc 
            {
                get {return ScriptLocalization.Get("MP/Raids/Market/SpecificTokenDesc");}
            }

            public static string TokenDesc 
            {
                get {return ScriptLocalization.Get("MP/Raids/Market/TokenDesc");}
            }

            public static string Tokens 
            {
                get {return ScriptLocalization.Get("MP/Raids/Market/Tokens");}
            }

            public static string Upgrades 
            {
                get {return ScriptLocalization.Get("MP/Raids/Market/Upgrades");}
            }
        }

        /// <summary>
        /// Holds five keys under "MP/Raids/RaidedLog/". Log_F and Log_M differ only in their last
        /// letter, and choosing between them is left to the caller.
        /// </summary>
        public static class MP_Raids_RaidedLog
        {
            public static string Desc 
            {
                get {return ScriptLocalization.Get("MP/Raids/RaidedLog/Desc");}
            }

            public static string Log_F 
            {
                get {return ScriptLocalization.Get("MP/Raids/RaidedLog/Log_F");}
            }

            public static string Log_M 
            {
                get {return ScriptLocalization.Get("MP/Raids/RaidedLog/Log_M");}
            }

            public static string MoreInfo 
            {
                get {return ScriptLocalization.Get("MP/Raids/RaidedLog/MoreInfo");}
            }

            public static string Title 
            {
                get {return ScriptLocalization.Get("MP/Raids/RaidedLog/Title");}
            }
        }

        /// <summary>
        /// Holds seven keys under "MP/Raids/RaidingWorld/". HasShield and NoShield, and WinLabel
        /// and LoseLabel, are separate pairs, and no state is checked to choose between them.
        /// </summary>
        public static class MP_Raids_RaidingWorld
        {
            public static string AttackButton 
            {
                get {return ScriptLocalization.Get("MP/Raids/RaidingWorld/AttackButton");}
            }

            public static string HasShield 
            {
                get {return ScriptLocalization.Get("MP/Raids/RaidingWorld/HasShield");}
            }

            public static string LoseLabel 
            {
                get {return ScriptLocalization.Get("MP/Raids/RaidingWorld/LoseLabel");}
            }

            public static string NextButton 
            {
                get {return ScriptLocalization.Get("MP/Raids/RaidingWorld/NextButton");}
            }

            public static string NoShield 
            {
                get {return ScriptLocalization.Get("MP/Raids/RaidingWorld/NoShield");}
            }

            public static string Searching 
            {
                get {return ScriptLocalization.Get("MP/Raids/RaidingWorld/Searching");}
            }

            public static string WinLabel 
            {
                get {return ScriptLocalization.Get("MP/Raids/RaidingWorld/WinLabel");}
            }
        }

        /// <summary>
        /// Holds four Log_ kinds, each with _F and _M forms, eight keys in all, plus Max20Logs,
        /// RetaliateButton and Title. The 20 in Max20Logs is only part of the key name, and no
        /// limit is enforced by this class.
        /// </summary>
        public static class MP_Raids_Retaliations
        {
            public static string Log_AttackLose_F 
            {
                get {return ScriptLocalization.Get("MP/Raids/Retaliations/Log_AttackLose_F");}
            }

            public static string Log_AttackLose_M 
            {
                get {return ScriptLocalization.Get("MP/Raids/Retaliations/Log_AttackLose_M");}
            }

            public static string Log_AttackWin_F 
            {
                get {return ScriptLocalization.Get("MP/Raids/Retaliations/Log_AttackWin_F");}
            }

            public static string Log_AttackWin_M 
            {
                get {return ScriptLocalization.Get("MP/Raids/Retaliations/Log_AttackWin_M");}
            }

            public static string Log_HadShield_F 
            {
                get {return ScriptLocalization.Get("MP/Raids/Retaliations/Log_HadShield_F");}
            }

            public static string Log_HadShield_M 
            {
                get {return ScriptLocalization.Get("MP/Raids/Retaliations/Log_HadShield_M");}
            }

            public static string Log_NoShield_F 
            {
                get {return ScriptLocalization.Get("MP/Raids/Retaliations/Log_NoShield_F");}
            }

            public static string Log_NoShield_M 
            {
                get {return ScriptLocalization.Get("MP/Raids/Retaliations/Log_NoShield_M");}
            }

            public static string Max20Logs 
            {
                get {return ScriptLocalization.Get("MP/Raids/Retaliations/Max20Logs");}
            }

            public static string RetaliateButton 
            {
                get {return ScriptLocalization.Get("MP/Raids/Retaliations/RetaliateButton");}
            }

            public static string Title 
            {
                get {return ScriptLocalization.Get("MP/Raids/Retaliations/Title");}
            }
        }

        /// <summary>
        /// Holds eight keys under "Social/Chat/". No Social class exists, so the only access form
        /// is Social_Chat.&lt;Member&gt;, with the underscore standing for the slash.
        /// </summary>
        public static class Social_Chat
        {
            public static string BanButton 
            {
                get {return ScriptLocalization.Get("Social/Chat/BanButton");}
            }

            public static string Blocked 
            {
                get {return ScriptLocalization.Get("Social/Chat/Blocked");}
            }

            public static string ChitChat 
            {
                get {return ScriptLocalization.Get("Social/Chat/ChitChat");}
            }

            public static string Help 
            {
                get {return ScriptLocalization.Get("Social/Chat/Help");}
            }

            public static string KarmaDesc 
            {
                get {return ScriptLocalization.Get("Social/Chat/KarmaDesc");}
            }

            /// <summary>
            /// ReallyBan is a fixed prompt with no player name inserted. BanButton is a separate
            /// key under the same path.
            /// </summary>
            public static string ReallyBan 
            {
                get {return ScriptLocalization.Get("Social/Chat/ReallyBan");}
            }

            public static string Send 
            {
                get {return ScriptLocalization.Get("Social/Chat/Send");}
            }

            public static string TypeMessage 
            {
                get {return ScriptLocalization.Get("Social/Chat/TypeMessage");}
            }
        }

        /// <summary>
        /// Holds two single-segment "SP/..." keys. SP_Main, SP_BountyHunter and the other SP_
        /// classes are siblings, not members of SP, so SP.Main does not exist.
        /// </summary>
        public static class SP
        {
            public static string Map 
            {
                get {return ScriptLocalization.Get("SP/Map");}
            }

            public static string QuestTitle 
            {
                get {return ScriptLocalization.Get("SP/QuestTitle");}
            }
        }

        /// <summary>
        /// Holds nine keys under "SP/BountyHunter/". Inside this class, Loading binds to the local
        /// property reading "SP/BountyHunter/Loading", and the top-level key needs
        /// ScriptLocalization.Loading.
        /// </summary>
        public static class SP_BountyHunter
        {
            public static string Desc 
            {
                get {return ScriptLocalization.Get("SP/BountyHunter/Desc");}
            }

            public static string DoubleReward 
            {
                get {return ScriptLocalization.Get("SP/BountyHunter/DoubleReward");}
            }

            public static string FindGang 
            {
                get {return ScriptLocalization.Get("SP/BountyHunter/FindGang");}
            }

            public static string GangsDefeated 
            {
                get {return ScriptLocalization.Get("SP/BountyHunter/GangsDefeated");}
            }

            public static string Loading 
            {
                get {return ScriptLocalization.Get("SP/BountyHunter/Loading");}
            }

            public static string NoThanks 
            {
                get {return ScriptLocalization.Get("SP/BountyHunter/NoThanks");}
            }

            public static string PlayerTitle 
            {
                get {return ScriptLocalization.Get("SP/BountyHunter/PlayerTitle");}
            }

            public static string Title 
            {
                get {return ScriptLocalization.Get("SP/BountyHunter/Title");}
            }

            /// <summary>
            /// Top10 is a fixed label, and no ranking is computed or inserted here.
            /// </summary>
            public static string Top10 
            {
                get {return ScriptLocalization.Get("SP/BountyHunter/Top10");}
            }
        }

        /// <summary>
        /// Holds Title_1 to Title_13 under "SP/BountyHunter/Titles/". Members are sorted by text,
        /// so Title_10 to Title_13 sit between Title_1 and Title_2. They are separate from
        /// SP_BountyHunter.Title, which reads a key one segment higher.
        /// </summary>
        public static class SP_BountyHunter_Titles
        {
            public static string Title_1 
            {
                get {return ScriptLocalization.Get("SP/BountyHunter/Titles/Title_1");}
            }

            public static string Title_10 
            {
                get {return ScriptLocalization.Get("SP/BountyHunter/Titles/Title_10");}
            }

            public static string Title_11 
            {
                get {return ScriptLocalization.Get("SP/BountyHunter/Titles/Title_11");}
            }

            public static string Title_12 
            {
                get {return ScriptLocalization.Get("SP/BountyHunter/Titles/Title_12");}
            }

            public static string Title_13 
            {
                get {return ScriptLocalization.Get("SP/BountyHunter/Titles/Title_13");}
            }

            public static string Title_2 
            {
                get {return ScriptLocalization.Get("SP/BountyHunter/Titles/Title_2");}
            }

            public static string Title_3 
            {
                get {return ScriptLocalization.Get("SP/BountyHunter/Titles/Title_3");}
            }

            public static string Title_4 
            {
                get {return ScriptLocalization.Get("SP/BountyHunter/Titles/Title_4");}
            }

            public static string Title_5 
            {
                get {return ScriptLocalization.Get("SP/BountyHunter/Titles/Title_5");}
            }

            public static string Title_6 
            {
                get {return ScriptLocalization.Get("SP/BountyHunter/Titles/Title_6");}
            }

            public static string Title_7 
            {
                get {return ScriptLocalization.Get("SP/BountyHunter/Titles/Title_7");}
            }

            public static string Title_8 
            {
                get {return ScriptLocalization.Get("SP/BountyHunter/Titles/Title_8");}
            }

            public static string Title_9 
            {
                get {return ScriptLocalization.Get("SP/BountyHunter/Titles/Title_9");}
            }
        }

        /// <summary>
        /// Holds five keys under "SP/Main/". GetTribute and Tribute are separate terms.
        /// BountyHunter and Campaign here are strings with no tie to the SP_BountyHunter class or
        /// to MM.MainCampaignButton.
        /// </summary>
        public static class SP_Main
        {
            public static string BountyHunter 
            {
                get {return ScriptLocalization.Get("SP/Main/BountyHunter");}
            }

            public static string Campaign 
            {
                get {return ScriptLocalization.Get("SP/Main/Campaign");}
            }

            public static string GetTribute 
            {
                get {return ScriptLocalization.Get("SP/Main/GetTribute");}
            }

            public static string Pay 
            {
                get {return ScriptLocalization.Get("SP/Main/Pay");}
            }

            public static string Tribute 
            {
                get {return ScriptLocalization.Get("SP/Main/Tribute");}
            }
        }

        /// <summary>
        /// Holds ten keys under "SP/Main/LevelEntry/": Normal, Nightmare and Hell, each with a
        /// Desc, plus AlreadyRewarded, Battle, Title and TributeBonus. Inside this class, Battle
        /// binds to the local property, so the Battle class is reached as
        /// ScriptLocalization.Battle.
        /// </summary>
        public static class SP_Main_LevelEntry
        {
            public static string AlreadyRewarded 
            {
                get {return ScriptLocalization.Get("SP/Main/LevelEntry/AlreadyRewarded");}
            }

            public static string Battle 
            {
                get {return ScriptLocalization.Get("SP/Main/LevelEntry/Battle");}
            }

            public static string Hell 
            {
                get {return ScriptLocalization.Get("SP/Main/LevelEntry/Hell");}
            }

            public static string HellDesc 
            {
                get {return ScriptLocalization.Get("SP/Main/LevelEntry/HellDesc");}
            }

            public static string Nightmare 
            {
                get {return ScriptLocalization.Get("SP/Main/LevelEntry/Nightmare");}
            }

            public static string NightmareDesc 
            {
                get {return ScriptLocalization.Get("SP/Main/LevelEntry/NightmareDesc");}
            }

            public static string Normal 
            {
                get {return ScriptLocalization.Get("SP/Main/LevelEntry/Normal");}
            }

            public static string NormalDesc 
            {
                get {return ScriptLocalization.Get("SP/Main/LevelEntry/NormalDesc");}
            }

            public static string Title 
            {
                get {return ScriptLocalization.Get("SP/Main/LevelEntry/Title");}
            }

            public static string TributeBonus 
            {
                get {return ScriptLocalization.Get("SP/Main/LevelEntry/TributeBonus");}
            }
        }

        /// <summary>
        /// Holds token keys of the form "Tokens/&lt;NAME&gt;_&lt;n&gt;_Desc" and "_Name", with n
        /// from 0 to 3 for each of the eight prefixes ARMOR, DEXTERITY, ENDURANCE, MIGHT, POWER,
        /// STURDINESS, SWIFTNESS and THORNS, sixty-four properties in all. Inside MP_Raids_Market
        /// this class is hidden by that class's Tokens property.
        /// </summary>
        public static class Tokens
        {
            public static string ARMOR_0_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/ARMOR_0_Desc");}
            }

            public static string ARMOR_0_Name 
            {
                get {return ScriptLocalization.Get("Tokens/ARMOR_0_Name");}
            }

            public static string ARMOR_1_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/ARMOR_1_Desc");}
            }

            public static string ARMOR_1_Name 
            {
                get {return ScriptLocalization.Get("Tokens/ARMOR_1_Name");}
            }

            public static string ARMOR_2_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/ARMOR_2_Desc");}
            }

            public static string ARMOR_2_Name 
            {
                get {return ScriptLocalization.Get("Tokens/ARMOR_2_Name");}
            }

            public static string ARMOR_3_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/ARMOR_3_Desc");}
            }

            public static string ARMOR_3_Name 
            {
                get {return ScriptLocalization.Get("Tokens/ARMOR_3_Name");}
            }

            public static string DEXTERITY_0_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/DEXTERITY_0_Desc");}
            }

            public static string DEXTERITY_0_Name 
            {
                get {return ScriptLocalization.Get("Tokens/DEXTERITY_0_Name");}
            }

            public static string DEXTERITY_1_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/DEXTERITY_1_Desc");}
            }

            public static string DEXTERITY_1_Name 
            {
                get {return ScriptLocalization.Get("Tokens/DEXTERITY_1_Name");}
            }

            public static string DEXTERITY_2_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/DEXTERITY_2_Desc");}
            }

            public static string DEXTERITY_2_Name 
            {
                get {return ScriptLocalization.Get("Tokens/DEXTERITY_2_Name");}
            }

            public static string DEXTERITY_3_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/DEXTERITY_3_Desc");}
            }

            public static string DEXTERITY_3_Name 
            {
                get {return ScriptLocalization.Get("Tokens/DEXTERITY_3_Name");}
            }

            public static string ENDURANCE_0_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/ENDURANCE_0_Desc");}
            }

            public static string ENDURANCE_0_Name 
            {
                get {return ScriptLocalization.Get("Tokens/ENDURANCE_0_Name");}
            }

            public static string ENDURANCE_1_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/ENDURANCE_1_Desc");}
            }

            public static string ENDURANCE_1_Name 
            {
                get {return ScriptLocalization.Get("Tokens/ENDURANCE_1_Name");}
            }

            public static string ENDURANCE_2_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/ENDURANCE_2_Desc");}
            }

            public static string ENDURANCE_2_Name 
            {
                get {return ScriptLocalization.Get("Tokens/ENDURANCE_2_Name");}
            }

            public static string ENDURANCE_3_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/ENDURANCE_3_Desc");}
            }

            public static string ENDURANCE_3_Name 
            {
                get {return ScriptLocalization.Get("Tokens/ENDURANCE_3_Name");}
            }

            /// <summary>
            /// Worked trace: Tokens.MIGHT_0_Desc calls Get("Tokens/MIGHT_0_Desc"), which reaches
            /// GetTermTranslation("Tokens/MIGHT_0_Desc", false, 0). The index counts from 0, as in
            /// Cards.
            /// </summary>
            public static string MIGHT_0_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/MIGHT_0_Desc");}
            }

            public static string MIGHT_0_Name 
            {
                get {return ScriptLocalization.Get("Tokens/MIGHT_0_Name");}
            }

            public static string MIGHT_1_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/MIGHT_1_Desc");}
            }

            public static string MIGHT_1_Name 
            {
                get {return ScriptLocalization.Get("Tokens/MIGHT_1_Name");}
            }

            public static string MIGHT_2_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/MIGHT_2_Desc");}
            }

            public static string MIGHT_2_Name 
            {
                get {return ScriptLocalization.Get("Tokens/MIGHT_2_Name");}
            }

            public static string MIGHT_3_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/MIGHT_3_Desc");}
            }

            public static string MIGHT_3_Name 
            {
                get {return ScriptLocalization.Get("Tokens/MIGHT_3_Name");}
            }

            public static string POWER_0_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/POWER_0_Desc");}
            }

            public static string POWER_0_Name 
            {
                get {return ScriptLocalization.Get("Tokens/POWER_0_Name");}
            }

            public static string POWER_1_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/POWER_1_Desc");}
            }

            public static string POWER_1_Name 
            {
                get {return ScriptLocalization.Get("Tokens/POWER_1_Name");}
            }

            public static string POWER_2_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/POWER_2_Desc");}
            }

            public static string POWER_2_Name 
            {
                get {return ScriptLocalization.Get("Tokens/POWER_2_Name");}
            }

            public static string POWER_3_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/POWER_3_Desc");}
            }

            public static string POWER_3_Name 
            {
                get {return ScriptLocalization.Get("Tokens/POWER_3_Name");}
            }

            public static string STURDINESS_0_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/STURDINESS_0_Desc");}
            }

            public static string STURDINESS_0_Name 
            {
                get {return ScriptLocalization.Get("Tokens/STURDINESS_0_Name");}
            }

            public static string STURDINESS_1_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/STURDINESS_1_Desc");}
            }

            public static string STURDINESS_1_Name 
            {
                get {return ScriptLocalization.Get("Tokens/STURDINESS_1_Name");}
            }

            public static string STURDINESS_2_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/STURDINESS_2_Desc");}
            }

            public static string STURDINESS_2_Name 
            {
                get {return ScriptLocalization.Get("Tokens/STURDINESS_2_Name");}
            }

            public static string STURDINESS_3_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/STURDINESS_3_Desc");}
            }

            public static string STURDINESS_3_Name 
            {
                get {return ScriptLocalization.Get("Tokens/STURDINESS_3_Name");}
            }

            public static string SWIFTNESS_0_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/SWIFTNESS_0_Desc");}
            }

            public static string SWIFTNESS_0_Name 
            {
                get {return ScriptLocalization.Get("Tokens/SWIFTNESS_0_Name");}
            }

            public static string SWIFTNESS_1_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/SWIFTNESS_1_Desc");}
            }

            public static string SWIFTNESS_1_Name 
            {
                get {return ScriptLocalization.Get("Tokens/SWIFTNESS_1_Name");}
            }

            public static string SWIFTNESS_2_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/SWIFTNESS_2_Desc");}
            }

            public static string SWIFTNESS_2_Name 
            {
                get {return ScriptLocalization.Get("Tokens/SWIFTNESS_2_Name");}
            }

            public static string SWIFTNESS_3_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/SWIFTNESS_3_Desc");}
            }

            public static string SWIFTNESS_3_Name 
            {
                get {return ScriptLocalization.Get("Tokens/SWIFTNESS_3_Name");}
            }

            public static string THORNS_0_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/THORNS_0_Desc");}
            }

            public static string THORNS_0_Name 
            {
                get {return ScriptLocalization.Get("Tokens/THORNS_0_Name");}
            }

            public static string THORNS_1_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/THORNS_1_Desc");}
            }

            public static string THORNS_1_Name 
            {
                get {return ScriptLocalization.Get("Tokens/THORNS_1_Name");}
            }

            public static string THORNS_2_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/THORNS_2_Desc");}
            }

            public static string THORNS_2_Name 
            {
                get {return ScriptLocalization.Get("Tokens/THORNS_2_Name");}
            }

            public static string THORNS_3_Desc 
            {
                get {return ScriptLocalization.Get("Tokens/THORNS_3_Desc");}
            }

            /// <summary>
            /// Last token key, THORNS_3_Name. Adding a token prefix means adding its eight
            /// properties by hand in the same pattern.
            /// </summary>
            public static string THORNS_3_Name 
            {
                get {return ScriptLocalization.Get("Tokens/THORNS_3_Name");}
            }
        }

        /// <summary>
        /// Holds Next plus keys of the form "Tutorial/Part_&lt;section&gt;_&lt;step&gt;". Sections
        /// 0 to 12 have different step counts: for example, 0 has three, 1 has four, and 3 has only
        /// Part_3_1. A key such as "Tutorial/Part_3_2" therefore has no property. Members are
        /// sorted by text, so Part_10 to Part_12 come right after Part_1.
        /// </summary>
        public static class Tutorial
        {
            public static string Next 
            {
                get {return ScriptLocalization.Get("Tutorial/Next");}
            }

            public static string Part_0_1 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_0_1");}
            }

            public static string Part_0_2 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_0_2");}
            }

            public static string Part_0_3 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_0_3");}
            }

            public static string Part_1_1 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_1_1");}
            }

            public static string Part_1_2 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_1_2");}
            }

            public static string Part_1_3 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_1_3");}
            }

            public static string Part_1_4 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_1_4");}
            }

            public static string Part_10_1 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_10_1");}
            }

            public static string Part_10_2 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_10_2");}
            }

            public static string Part_10_3 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_10_3");}
            }

            public static string Part_10_4 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_10_4");}
            }

            public static string Part_11_1 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_11_1");}
            }

            public static string Part_11_2 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_11_2");}
            }

            public static string Part_11_3 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_11_3");}
            }

            public static string Part_12_1 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_12_1");}
            }

            public static string Part_12_2 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_12_2");}
            }

            public static string Part_12_3 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_12_3");}
            }

            public static string Part_2_1 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_2_1");}
            }

            public static string Part_2_2 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_2_2");}
            }

            public static string Part_2_3 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_2_3");}
            }

            public static string Part_2_4 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_2_4");}
            }

            /// <summary>
            /// Sections 3, 5, 6, 8 and 9 each have a single step, and section 4 has two. Code that
            /// walks steps in order must stop at the last property that exists for each section.
            /// </summary>
            public static string Part_3_1 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_3_1");}
            }

            public static string Part_4_1 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_4_1");}
            }

            public static string Part_4_2 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_4_2");}
            }

            public static string Part_5_1 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_5_1");}
            }

            public static string Part_6_1 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_6_1");}
            }

            public static string Part_7_1 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_7_1");}
            }

            public static string Part_7_2 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_7_2");}
            }

            public static string Part_7_3 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_7_3");}
            }

            public static string Part_7_4 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_7_4");}
            }

            public static string Part_8_1 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_8_1");}
            }

            /// <summary>
            /// Last entry, Part_9_1, which reads "Tutorial/Part_9_1". It comes after Part_8_1
            /// because of text ordering, not because of tutorial order, which this class does not
            /// define.
            /// </summary>
            public static string Part_9_1 
            {
                get {return ScriptLocalization.Get("Tutorial/Part_9_1");}
            }
        }
    }
}
