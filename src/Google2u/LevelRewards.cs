/*
 * Holds a fixed table of 360 level reward rows and serves it as one shared instance that is built
 * lazily. The rowIds enumeration, the rowNames array and the Rows.Add calls in the private
 * constructor list the same entries in the same order. Because of that, each enum member's integer
 * value is also the index of its row in Rows. Lookups by enum cast that value straight to a list
 * index. Lookups by string first turn the text into an enum value with Enum.Parse; when that step
 * fails they log through Unity's Debug.LogError and return null. The table is filled once, on the
 * first read of Instance, and every cell is handed to the row constructor as a string.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{
    /// <summary>
    /// Implements IGoogle2uDB, so code that only knows the interface can fetch rows through the
    /// GetGenRow overloads, which return IGoogle2uRow. GetRow returns the concrete LevelRewardsRow
    /// instead. The only constructor is private, so outside code can reach the table only through
    /// Instance. Being sealed, the class cannot be subclassed to add a second way of creating it.
    /// </summary>
    public sealed class LevelRewards : IGoogle2uDB
    {
        /// <summary>
        /// Member values follow one formula: (first number - 1) * 45 + (second number - 1) * 3 + a
        /// suffix offset of 0 for NORMAL, 1 for NIGHTMARE and 2 for HELL. For example,
        /// LEVEL_3_4_HELL is 2 * 45 + 3 * 3 + 2 = 101. These values are used directly as indexes
        /// into Rows, so they must stay dense from 0, with no gaps, and in the same order as the
        /// constructor's Add calls.
        /// </summary>
        public enum rowIds
        {
            /// <summary>
            /// First block, first number 1, takes values 0 to 44: fifteen second numbers times
            /// three suffixes gives 45 members per block.
            /// </summary>
            LEVEL_1_1_NORMAL = 0,
            LEVEL_1_1_NIGHTMARE = 1,
            LEVEL_1_1_HELL = 2,
            LEVEL_1_2_NORMAL = 3,
            LEVEL_1_2_NIGHTMARE = 4,
            LEVEL_1_2_HELL = 5,
            LEVEL_1_3_NORMAL = 6,
            LEVEL_1_3_NIGHTMARE = 7,
            LEVEL_1_3_HELL = 8,
            LEVEL_1_4_NORMAL = 9,
            LEVEL_1_4_NIGHTMARE = 10,
            LEVEL_1_4_HELL = 11,
            LEVEL_1_5_NORMAL = 12,
            LEVEL_1_5_NIGHTMARE = 13,
            LEVEL_1_5_HELL = 14,
            LEVEL_1_6_NORMAL = 15,
            LEVEL_1_6_NIGHTMARE = 16,
            LEVEL_1_6_HELL = 17,
            LEVEL_1_7_NORMAL = 18,
            LEVEL_1_7_NIGHTMARE = 19,
            LEVEL_1_7_HELL = 20,
            LEVEL_1_8_NORMAL = 21,
            LEVEL_1_8_NIGHTMARE = 22,
            LEVEL_1_8_HELL = 23,
            LEVEL_1_9_NORMAL = 24,
            LEVEL_1_9_NIGHTMARE = 25,
            LEVEL_1_9_HELL = 26,
            LEVEL_1_10_NORMAL = 27,
            LEVEL_1_10_NIGHTMARE = 28,
            LEVEL_1_10_HELL = 29,
            LEVEL_1_11_NORMAL = 30,
            LEVEL_1_11_NIGHTMARE = 31,
            LEVEL_1_11_HELL = 32,
            LEVEL_1_12_NORMAL = 33,
            LEVEL_1_12_NIGHTMARE = 34,
            LEVEL_1_12_HELL = 35,
            LEVEL_1_13_NORMAL = 36,
            LEVEL_1_13_NIGHTMARE = 37,
            LEVEL_1_13_HELL = 38,
            LEVEL_1_14_NORMAL = 39,
            LEVEL_1_14_NIGHTMARE = 40,
            LEVEL_1_14_HELL = 41,
            LEVEL_1_15_NORMAL = 42,
            LEVEL_1_15_NIGHTMARE = 43,
            LEVEL_1_15_HELL = 44,
            /// <summary>
            /// The second block starts at 1 * 45 = 45, directly after LEVEL_1_15_HELL at 44.
            /// Inserting a member anywhere above would shift this and every later value.
            /// </summary>
            LEVEL_2_1_NORMAL = 45,
            LEVEL_2_1_NIGHTMARE = 46,
            LEVEL_2_1_HELL = 47,
            LEVEL_2_2_NORMAL = 48,
            LEVEL_2_2_NIGHTMARE = 49,
            LEVEL_2_2_HELL = 50,
            LEVEL_2_3_NORMAL = 51,
            LEVEL_2_3_NIGHTMARE = 52,
            LEVEL_2_3_HELL = 53,
            LEVEL_2_4_NORMAL = 54,
            LEVEL_2_4_NIGHTMARE = 55,
            LEVEL_2_4_HELL = 56,
            LEVEL_2_5_NORMAL = 57,
            LEVEL_2_5_NIGHTMARE = 58,
            LEVEL_2_5_HELL = 59,
            LEVEL_2_6_NORMAL = 60,
            LEVEL_2_6_NIGHTMARE = 61,
            LEVEL_2_6_HELL = 62,
            LEVEL_2_7_NORMAL = 63,
            LEVEL_2_7_NIGHTMARE = 64,
            LEVEL_2_7_HELL = 65,
            LEVEL_2_8_NORMAL = 66,
            LEVEL_2_8_NIGHTMARE = 67,
            LEVEL_2_8_HELL = 68,
            LEVEL_2_9_NORMAL = 69,
            LEVEL_2_9_NIGHTMARE = 70,
            LEVEL_2_9_HELL = 71,
            LEVEL_2_10_NORMAL = 72,
            LEVEL_2_10_NIGHTMARE = 73,
            LEVEL_2_10_HELL = 74,
            LEVEL_2_11_NORMAL = 75,
            LEVEL_2_11_NIGHTMARE = 76,
            LEVEL_2_11_HELL = 77,
            LEVEL_2_12_NORMAL = 78,
            LEVEL_2_12_NIGHTMARE = 79,
            LEVEL_2_12_HELL = 80,
            LEVEL_2_13_NORMAL = 81,
            LEVEL_2_13_NIGHTMARE = 82,
            LEVEL_2_13_HELL = 83,
            LEVEL_2_14_NORMAL = 84,
            LEVEL_2_14_NIGHTMARE = 85,
            LEVEL_2_14_HELL = 86,
            LEVEL_2_15_NORMAL = 87,
            LEVEL_2_15_NIGHTMARE = 88,
            LEVEL_2_15_HELL = 89,
            /// <summary>
            /// The third block starts at 2 * 45 = 90. Inside it, LEVEL_3_4_NORMAL is 90 + 3 * 3 =
            /// 99.
            /// </summary>
            LEVEL_3_1_NORMAL = 90,
            LEVEL_3_1_NIGHTMARE = 91,
            LEVEL_3_1_HELL = 92,
            LEVEL_3_2_NORMAL = 93,
            LEVEL_3_2_NIGHTMARE = 94,
            LEVEL_3_2_HELL = 95,
            LEVEL_3_3_NORMAL = 96,
            LEVEL_3_3_NIGHTMARE = 97,
            LEVEL_3_3_HELL = 98,
            LEVEL_3_4_NORMAL = 99,
            LEVEL_3_4_NIGHTMARE = 100,
            LEVEL_3_4_HELL = 101,
            LEVEL_3_5_NORMAL = 102,
            LEVEL_3_5_NIGHTMARE = 103,
            LEVEL_3_5_HELL = 104,
            LEVEL_3_6_NORMAL = 105,
            LEVEL_3_6_NIGHTMARE = 106,
            LEVEL_3_6_HELL = 107,
            LEVEL_3_7_NORMAL = 108,
            LEVEL_3_7_NIGHTMARE = 109,
            LEVEL_3_7_HELL = 110,
            LEVEL_3_8_NORMAL = 111,
            LEVEL_3_8_NIGHTMARE = 112,
            LEVEL_3_8_HELL = 113,
            LEVEL_3_9_NORMAL = 114,
            LEVEL_3_9_NIGHTMARE = 115,
            LEVEL_3_9_HELL = 116,
            LEVEL_3_10_NORMAL = 117,
            LEVEL_3_10_NIGHTMARE = 118,
            LEVEL_3_10_HELL = 119,
            LEVEL_3_11_NORMAL = 120,
            LEVEL_3_11_NIGHTMARE = 121,
            LEVEL_3_11_HELL = 122,
            LEVEL_3_12_NORMAL = 123,
            LEVEL_3_12_NIGHTMARE = 124,
            LEVEL_3_12_HELL = 125,
            LEVEL_3_13_NORMAL = 126,
            LEVEL_3_13_NIGHTMARE = 127,
            LEVEL_3_13_HELL = 128,
            LEVEL_3_14_NORMAL = 129,
            LEVEL_3_14_NIGHTMARE = 130,
            LEVEL_3_14_HELL = 131,
            LEVEL_3_15_NORMAL = 132,
            LEVEL_3_15_NIGHTMARE = 133,
            LEVEL_3_15_HELL = 134,
            /// <summary>
            /// The fourth block starts at 3 * 45 = 135.
            /// </summary>
            LEVEL_4_1_NORMAL = 135,
            LEVEL_4_1_NIGHTMARE = 136,
            LEVEL_4_1_HELL = 137,
            LEVEL_4_2_NORMAL = 138,
            LEVEL_4_2_NIGHTMARE = 139,
            LEVEL_4_2_HELL = 140,
            LEVEL_4_3_NORMAL = 141,
            LEVEL_4_3_NIGHTMARE = 142,
            LEVEL_4_3_HELL = 143,
            LEVEL_4_4_NORMAL = 144,
            LEVEL_4_4_NIGHTMARE = 145,
            LEVEL_4_4_HELL = 146,
            LEVEL_4_5_NORMAL = 147,
            LEVEL_4_5_NIGHTMARE = 148,
            LEVEL_4_5_HELL = 149,
            LEVEL_4_6_NORMAL = 150,
            LEVEL_4_6_NIGHTMARE = 151,
            LEVEL_4_6_HELL = 152,
            LEVEL_4_7_NORMAL = 153,
            LEVEL_4_7_NIGHTMARE = 154,
            LEVEL_4_7_HELL = 155,
            LEVEL_4_8_NORMAL = 156,
            LEVEL_4_8_NIGHTMARE = 157,
            LEVEL_4_8_HELL = 158,
            LEVEL_4_9_NORMAL = 159,
            LEVEL_4_9_NIGHTMARE = 160,
            LEVEL_4_9_HELL = 161,
            LEVEL_4_10_NORMAL = 162,
            LEVEL_4_10_NIGHTMARE = 163,
            LEVEL_4_10_HELL = 164,
            LEVEL_4_11_NORMAL = 165,
            LEVEL_4_11_NIGHTMARE = 166,
            LEVEL_4_11_HELL = 167,
            LEVEL_4_12_NORMAL = 168,
            LEVEL_4_12_NIGHTMARE = 169,
            LEVEL_4_12_HELL = 170,
            LEVEL_4_13_NORMAL = 171,
            LEVEL_4_13_NIGHTMARE = 172,
            LEVEL_4_13_HELL = 173,
            LEVEL_4_14_NORMAL = 174,
            LEVEL_4_14_NIGHTMARE = 175,
            LEVEL_4_14_HELL = 176,
            LEVEL_4_15_NORMAL = 177,
            LEVEL_4_15_NIGHTMARE = 178,
            LEVEL_4_15_HELL = 179,
            /// <summary>
            /// The fifth block starts at 4 * 45 = 180.
            /// </summary>
            LEVEL_5_1_NORMAL = 180,
            LEVEL_5_1_NIGHTMARE = 181,
            LEVEL_5_1_HELL = 182,
            LEVEL_5_2_NORMAL = 183,
            LEVEL_5_2_NIGHTMARE = 184,
            LEVEL_5_2_HELL = 185,
            LEVEL_5_3_NORMAL = 186,
            LEVEL_5_3_NIGHTMARE = 187,
            LEVEL_5_3_HELL = 188,
            LEVEL_5_4_NORMAL = 189,
            LEVEL_5_4_NIGHTMARE = 190,
            LEVEL_5_4_HELL = 191,
            LEVEL_5_5_NORMAL = 192,
            LEVEL_5_5_NIGHTMARE = 193,
            LEVEL_5_5_HELL = 194,
            LEVEL_5_6_NORMAL = 195,
            LEVEL_5_6_NIGHTMARE = 196,
            LEVEL_5_6_HELL = 197,
            LEVEL_5_7_NORMAL = 198,
            LEVEL_5_7_NIGHTMARE = 199,
            LEVEL_5_7_HELL = 200,
            LEVEL_5_8_NORMAL = 201,
            LEVEL_5_8_NIGHTMARE = 202,
            LEVEL_5_8_HELL = 203,
            LEVEL_5_9_NORMAL = 204,
            LEVEL_5_9_NIGHTMARE = 205,
            LEVEL_5_9_HELL = 206,
            LEVEL_5_10_NORMAL = 207,
            LEVEL_5_10_NIGHTMARE = 208,
            LEVEL_5_10_HELL = 209,
            LEVEL_5_11_NORMAL = 210,
            LEVEL_5_11_NIGHTMARE = 211,
            LEVEL_5_11_HELL = 212,
            LEVEL_5_12_NORMAL = 213,
            LEVEL_5_12_NIGHTMARE = 214,
            LEVEL_5_12_HELL = 215,
            LEVEL_5_13_NORMAL = 216,
            LEVEL_5_13_NIGHTMARE = 217,
            LEVEL_5_13_HELL = 218,
            LEVEL_5_14_NORMAL = 219,
            LEVEL_5_14_NIGHTMARE = 220,
            LEVEL_5_14_HELL = 221,
            LEVEL_5_15_NORMAL = 222,
            LEVEL_5_15_NIGHTMARE = 223,
            LEVEL_5_15_HELL = 224,
            /// <summary>
            /// The sixth block starts at 5 * 45 = 225.
            /// </summary>
            LEVEL_6_1_NORMAL = 225,
            LEVEL_6_1_NIGHTMARE = 226,
            LEVEL_6_1_HELL = 227,
            LEVEL_6_2_NORMAL = 228,
            LEVEL_6_2_NIGHTMARE = 229,
            LEVEL_6_2_HELL = 230,
            LEVEL_6_3_NORMAL = 231,
            LEVEL_6_3_NIGHTMARE = 232,
            LEVEL_6_3_HELL = 233,
            LEVEL_6_4_NORMAL = 234,
            LEVEL_6_4_NIGHTMARE = 235,
            LEVEL_6_4_HELL = 236,
            LEVEL_6_5_NORMAL = 237,
            LEVEL_6_5_NIGHTMARE = 238,
            LEVEL_6_5_HELL = 239,
            LEVEL_6_6_NORMAL = 240,
            LEVEL_6_6_NIGHTMARE = 241,
            LEVEL_6_6_HELL = 242,
            LEVEL_6_7_NORMAL = 243,
            LEVEL_6_7_NIGHTMARE = 244,
            LEVEL_6_7_HELL = 245,
            LEVEL_6_8_NORMAL = 246,
            LEVEL_6_8_NIGHTMARE = 247,
            LEVEL_6_8_HELL = 248,
            LEVEL_6_9_NORMAL = 249,
            LEVEL_6_9_NIGHTMARE = 250,
            LEVEL_6_9_HELL = 251,
            LEVEL_6_10_NORMAL = 252,
            LEVEL_6_10_NIGHTMARE = 253,
            LEVEL_6_10_HELL = 254,
            LEVEL_6_11_NORMAL = 255,
            LEVEL_6_11_NIGHTMARE = 256,
            LEVEL_6_11_HELL = 257,
            LEVEL_6_12_NORMAL = 258,
            LEVEL_6_12_NIGHTMARE = 259,
            LEVEL_6_12_HELL = 260,
            LEVEL_6_13_NORMAL = 261,
            LEVEL_6_13_NIGHTMARE = 262,
            LEVEL_6_13_HELL = 263,
            LEVEL_6_14_NORMAL = 264,
            LEVEL_6_14_NIGHTMARE = 265,
            LEVEL_6_14_HELL = 266,
            LEVEL_6_15_NORMAL = 267,
            LEVEL_6_15_NIGHTMARE = 268,
            LEVEL_6_15_HELL = 269,
            /// <summary>
            /// The seventh block starts at 6 * 45 = 270.
            /// </summary>
            LEVEL_7_1_NORMAL = 270,
            LEVEL_7_1_NIGHTMARE = 271,
            LEVEL_7_1_HELL = 272,
            LEVEL_7_2_NORMAL = 273,
            LEVEL_7_2_NIGHTMARE = 274,
            LEVEL_7_2_HELL = 275,
            LEVEL_7_3_NORMAL = 276,
            LEVEL_7_3_NIGHTMARE = 277,
            LEVEL_7_3_HELL = 278,
            LEVEL_7_4_NORMAL = 279,
            LEVEL_7_4_NIGHTMARE = 280,
            LEVEL_7_4_HELL = 281,
            LEVEL_7_5_NORMAL = 282,
            LEVEL_7_5_NIGHTMARE = 283,
            LEVEL_7_5_HELL = 284,
            LEVEL_7_6_NORMAL = 285,
            LEVEL_7_6_NIGHTMARE = 286,
            LEVEL_7_6_HELL = 287,
            LEVEL_7_7_NORMAL = 288,
            LEVEL_7_7_NIGHTMARE = 289,
            LEVEL_7_7_HELL = 290,
            LEVEL_7_8_NORMAL = 291,
            LEVEL_7_8_NIGHTMARE = 292,
            LEVEL_7_8_HELL = 293,
            LEVEL_7_9_NORMAL = 294,
            LEVEL_7_9_NIGHTMARE = 295,
            LEVEL_7_9_HELL = 296,
            LEVEL_7_10_NORMAL = 297,
            LEVEL_7_10_NIGHTMARE = 298,
            LEVEL_7_10_HELL = 299,
            LEVEL_7_11_NORMAL = 300,
            LEVEL_7_11_NIGHTMARE = 301,
            LEVEL_7_11_HELL = 302,
            LEVEL_7_12_NORMAL = 303,
            LEVEL_7_12_NIGHTMARE = 304,
            LEVEL_7_12_HELL = 305,
            LEVEL_7_13_NORMAL = 306,
            LEVEL_7_13_NIGHTMARE = 307,
            LEVEL_7_13_HELL = 308,
            LEVEL_7_14_NORMAL = 309,
            LEVEL_7_14_NIGHTMARE = 310,
            LEVEL_7_14_HELL = 311,
            LEVEL_7_15_NORMAL = 312,
            LEVEL_7_15_NIGHTMARE = 313,
            LEVEL_7_15_HELL = 314,
            /// <summary>
            /// The eighth and last block starts at 7 * 45 = 315.
            /// </summary>
            LEVEL_8_1_NORMAL = 315,
            LEVEL_8_1_NIGHTMARE = 316,
            LEVEL_8_1_HELL = 317,
            LEVEL_8_2_NORMAL = 318,
            LEVEL_8_2_NIGHTMARE = 319,
            LEVEL_8_2_HELL = 320,
            LEVEL_8_3_NORMAL = 321,
            LEVEL_8_3_NIGHTMARE = 322,
            LEVEL_8_3_HELL = 323,
            LEVEL_8_4_NORMAL = 324,
            LEVEL_8_4_NIGHTMARE = 325,
            LEVEL_8_4_HELL = 326,
            LEVEL_8_5_NORMAL = 327,
            LEVEL_8_5_NIGHTMARE = 328,
            LEVEL_8_5_HELL = 329,
            LEVEL_8_6_NORMAL = 330,
            LEVEL_8_6_NIGHTMARE = 331,
            LEVEL_8_6_HELL = 332,
            LEVEL_8_7_NORMAL = 333,
            LEVEL_8_7_NIGHTMARE = 334,
            LEVEL_8_7_HELL = 335,
            LEVEL_8_8_NORMAL = 336,
            LEVEL_8_8_NIGHTMARE = 337,
            LEVEL_8_8_HELL = 338,
            LEVEL_8_9_NORMAL = 339,
            LEVEL_8_9_NIGHTMARE = 340,
            LEVEL_8_9_HELL = 341,
            LEVEL_8_10_NORMAL = 342,
            LEVEL_8_10_NIGHTMARE = 343,
            LEVEL_8_10_HELL = 344,
            LEVEL_8_11_NORMAL = 345,
            LEVEL_8_11_NIGHTMARE = 346,
            LEVEL_8_11_HELL = 347,
            LEVEL_8_12_NORMAL = 348,
            LEVEL_8_12_NIGHTMARE = 349,
            LEVEL_8_12_HELL = 350,
            LEVEL_8_13_NORMAL = 351,
            LEVEL_8_13_NIGHTMARE = 352,
            LEVEL_8_13_HELL = 353,
            LEVEL_8_14_NORMAL = 354,
            LEVEL_8_14_NIGHTMARE = 355,
            LEVEL_8_14_HELL = 356,
            LEVEL_8_15_NORMAL = 357,
            LEVEL_8_15_NIGHTMARE = 358,
            /// <summary>
            /// Last member: 7 * 45 + 14 * 3 + 2 = 359, so the enum spans 360 values, the same count
            /// as the Rows.Add calls in the constructor. Adding a level means adding it here, in
            /// rowNames and in the constructor, all at the same position, or every lookup after
            /// that point returns the wrong row.
            /// </summary>
            LEVEL_8_15_HELL = 359
            
        };

        /// <summary>
        /// Index i holds the text of the rowIds member whose value is i; for example, rowNames[101]
        /// is "LEVEL_3_4_HELL". The string lookups below resolve names through Enum.Parse on
        /// rowIds, not through this array. Changing an entry here therefore changes no lookup, and
        /// the array must be kept in step with the enum by hand.
        /// </summary>
        public String[] rowNames = {
         	
                "LEVEL_1_1_NORMAL",
                "LEVEL_1_1_NIGHTMARE",
                "LEVEL_1_1_HELL",
                "LEVEL_1_2_NORMAL",
                "LEVEL_1_2_NIGHTMARE",
                "LEVEL_1_2_HELL",
                "LEVEL_1_3_NORMAL",
                "LEVEL_1_3_NIGHTMARE",
                "LEVEL_1_3_HELL",
                "LEVEL_1_4_NORMAL",
                "LEVEL_1_4_NIGHTMARE",
                "LEVEL_1_4_HELL",
                "LEVEL_1_5_NORMAL",
                "LEVEL_1_5_NIGHTMARE",
                "LEVEL_1_5_HELL",
                "LEVEL_1_6_NORMAL",
                "LEVEL_1_6_NIGHTMARE",
                "LEVEL_1_6_HELL",
                "LEVEL_1_7_NORMAL",
                "LEVEL_1_7_NIGHTMARE",
                "LEVEL_1_7_HELL",
                "LEVEL_1_8_NORMAL",
                "LEVEL_1_8_NIGHTMARE",
                "LEVEL_1_8_HELL",
                "LEVEL_1_9_NORMAL",
                "LEVEL_1_9_NIGHTMARE",
                "LEVEL_1_9_HELL",
                "LEVEL_1_10_NORMAL",
                "LEVEL_1_10_NIGHTMARE",
                "LEVEL_1_10_HELL",
                "LEVEL_1_11_NORMAL",
                "LEVEL_1_11_NIGHTMARE",
                "LEVEL_1_11_HELL",
                "LEVEL_1_12_NORMAL",
                "LEVEL_1_12_NIGHTMARE",
                "LEVEL_1_12_HELL",
                "LEVEL_1_13_NORMAL",
                "LEVEL_1_13_NIGHTMARE",
                "LEVEL_1_13_HELL",
                "LEVEL_1_14_NORMAL",
                "LEVEL_1_14_NIGHTMARE",
                "LEVEL_1_14_HELL",
                "LEVEL_1_15_NORMAL",
                "LEVEL_1_15_NIGHTMARE",
                "LEVEL_1_15_HELL",
                "LEVEL_2_1_NORMAL",
                "LEVEL_2_1_NIGHTMARE",
                "LEVEL_2_1_HELL",
                "LEVEL_2_2_NORMAL",
                "LEVEL_2_2_NIGHTMARE",
                "LEVEL_2_2_HELL",
                "LEVEL_2_3_NORMAL",
                "LEVEL_2_3_NIGHTMARE",
                "LEVEL_2_3_HELL",
                "LEVEL_2_4_NORMAL",
                "LEVEL_2_4_NIGHTMARE",
                "LEVEL_2_4_HELL",
                "LEVEL_2_5_NORMAL",
                "LEVEL_2_5_NIGHTMARE",
                "LEVEL_2_5_HELL",
                "LEVEL_2_6_NORMAL",
                "LEVEL_2_6_NIGHTMARE",
                "LEVEL_2_6_HELL",
                "LEVEL_2_7_NORMAL",
                "LEVEL_2_7_NIGHTMARE",
                "LEVEL_2_7_HELL",
                "LEVEL_2_8_NORMAL",
                "LEVEL_2_8_NIGHTMARE",
                "LEVEL_2_8_HELL",
                "LEVEL_2_9_NORMAL",
                "LEVEL_2_9_NIGHTMARE",
                "LEVEL_2_9_HELL",
                "LEVEL_2_10_NORMAL",
                "LEVEL_2_10_NIGHTMARE",
                "LEVEL_2_10_HELL",
                "LEVEL_2_11_NORMAL",
                "LEVEL_2_11_NIGHTMARE",
                "LEVEL_2_11_HELL",
                "LEVEL_2_12_NORMAL",
                "LEVEL_2_12_NIGHTMARE",
                "LEVEL_2_12_HELL",
                "LEVEL_2_13_NORMAL",
                "LEVEL_2_13_NIGHTMARE",
                "LEVEL_2_13_HELL",
                "LEVEL_2_14_NORMAL",
                "LEVEL_2_14_NIGHTMARE",
                "LEVEL_2_14_HELL",
                "LEVEL_2_15_NORMAL",
                "LEVEL_2_15_NIGHTMARE",
                "LEVEL_2_15_HELL",
                "LEVEL_3_1_NORMAL",
                "LEVEL_3_1_NIGHTMARE",
                "LEVEL_3_1_HELL",
                "LEVEL_3_2_NORMAL",
                "LEVEL_3_2_NIGHTMARE",
                "LEVEL_3_2_HELL",
                "LEVEL_3_3_NORMAL",
                "LEVEL_3_3_NIGHTMARE",
                "LEVEL_3_3_HELL",
                "LEVEL_3_4_NORMAL",
                "LEVEL_3_4_NIGHTMARE",
                "LEVEL_3_4_HELL",
                "LEVEL_3_5_NORMAL",
                "LEVEL_3_5_NIGHTMARE",
                "LEVEL_3_5_HELL",
                "LEVEL_3_6_NORMAL",
                "LEVEL_3_6_NIGHTMARE",
                "LEVEL_3_6_HELL",
                "LEVEL_3_7_NORMAL",
                "LEVEL_3_7_NIGHTMARE",
                "LEVEL_3_7_HELL",
                "LEVEL_3_8_NORMAL",
                "LEVEL_3_8_NIGHTMARE",
                "LEVEL_3_8_HELL",
                "LEVEL_3_9_NORMAL",
                "LEVEL_3_9_NIGHTMARE",
                "LEVEL_3_9_HELL",
                "LEVEL_3_10_NORMAL",
                "LEVEL_3_10_NIGHTMARE",
                "LEVEL_3_10_HELL",
                "LEVEL_3_11_NORMAL",
                "LEVEL_3_11_NIGHTMARE",
                "LEVEL_3_11_HELL",
                "LEVEL_3_12_NORMAL",
                "LEVEL_3_12_NIGHTMARE",
                "LEVEL_3_12_HELL",
                "LEVEL_3_13_NORMAL",
                "LEVEL_3_13_NIGHTMARE",
                "LEVEL_3_13_HELL",
                "LEVEL_3_14_NORMAL",
                "LEVEL_3_14_NIGHTMARE",
                "LEVEL_3_14_HELL",
                "LEVEL_3_15_NORMAL",
                "LEVEL_3_15_NIGHTMARE",
                "LEVEL_3_15_HELL",
                "LEVEL_4_1_NORMAL",
                "LEVEL_4_1_NIGHTMARE",
                "LEVEL_4_1_HELL",
                "LEVEL_4_2_NORMAL",
                "LEVEL_4_2_NIGHTMARE",
                "LEVEL_4_2_HELL",
                "LEVEL_4_3_NORMAL",
                "LEVEL_4_3_NIGHTMARE",
                "LEVEL_4_3_HELL",
                "LEVEL_4_4_NORMAL",
                "LEVEL_4_4_NIGHTMARE",
                "LEVEL_4_4_HELL",
                "LEVEL_4_5_NORMAL",
                "LEVEL_4_5_NIGHTMARE",
                "LEVEL_4_5_HELL",
                "LEVEL_4_6_NORMAL",
                "LEVEL_4_6_NIGHTMARE",
                "LEVEL_4_6_HELL",
                "LEVEL_4_7_NORMAL",
                "LEVEL_4_7_NIGHTMARE",
                "LEVEL_4_7_HELL",
                "LEVEL_4_8_NORMAL",
                "LEVEL_4_8_NIGHTMARE",
                "LEVEL_4_8_HELL",
                "LEVEL_4_9_NORMAL",
                "LEVEL_4_9_NIGHTMARE",
                "LEVEL_4_9_HELL",
                "LEVEL_4_10_NORMAL",
                "LEVEL_4_10_NIGHTMARE",
                "LEVEL_4_10_HELL",
                "LEVEL_4_11_NORMAL",
                "LEVEL_4_11_NIGHTMARE",
                "LEVEL_4_11_HELL",
                "LEVEL_4_12_NORMAL",
                "LEVEL_4_12_NIGHTMARE",
                "LEVEL_4_12_HELL",
                "LEVEL_4_13_NORMAL",
                "LEVEL_4_13_NIGHTMARE",
                "LEVEL_4_13_HELL",
                "LEVEL_4_14_NORMAL",
                "LEVEL_4_14_NIGHTMARE",
                "LEVEL_4_14_HELL",
                "LEVEL_4_15_NORMAL",
                "LEVEL_4_15_NIGHTMARE",
                "LEVEL_4_15_HELL",
                "LEVEL_5_1_NORMAL",
                "LEVEL_5_1_NIGHTMARE",
                "LEVEL_5_1_HELL",
                "LEVEL_5_2_NORMAL",
                "LEVEL_5_2_NIGHTMARE",
                "LEVEL_5_2_HELL",
                "LEVEL_5_3_NORMAL",
                "LEVEL_5_3_NIGHTMARE",
                "LEVEL_5_3_HELL",
                "LEVEL_5_4_NORMAL",
                "LEVEL_5_4_NIGHTMARE",
                "LEVEL_5_4_HELL",
                "LEVEL_5_5_NORMAL",
                "LEVEL_5_5_NIGHTMARE",
                "LEVEL_5_5_HELL",
                "LEVEL_5_6_NORMAL",
                "LEVEL_5_6_NIGHTMARE",
                "LEVEL_5_6_HELL",
                "LEVEL_5_7_NORMAL",
                "LEVEL_5_7_NIGHTMARE",
                "LEVEL_5_7_HELL",
                "LEVEL_5_8_NORMAL",
                "LEVEL_5_8_NIGHTMARE",
                "LEVEL_5_8_HELL",
                "LEVEL_5_9_NORMAL",
                "LEVEL_5_9_NIGHTMARE",
                "LEVEL_5_9_HELL",
                "LEVEL_5_10_NORMAL",
                "LEVEL_5_10_NIGHTMARE",
                "LEVEL_5_10_HELL",
                "LEVEL_5_11_NORMAL",
                "LEVEL_5_11_NIGHTMARE",
                "LEVEL_5_11_HELL",
                "LEVEL_5_12_NORMAL",
                "LEVEL_5_12_NIGHTMARE",
                "LEVEL_5_12_HELL",
                "LEVEL_5_13_NORMAL",
                "LEVEL_5_13_NIGHTMARE",
                "LEVEL_5_13_HELL",
                "LEVEL_5_14_NORMAL",
                "LEVEL_5_14_NIGHTMARE",
                "LEVEL_5_14_HELL",
                "LEVEL_5_15_NORMAL",
                "LEVEL_5_15_NIGHTMARE",
                "LEVEL_5_15_HELL",
                "LEVEL_6_1_NORMAL",
                "LEVEL_6_1_NIGHTMARE",
                "LEVEL_6_1_HELL",
                "LEVEL_6_2_NORMAL",
                "LEVEL_6_2_NIGHTMARE",
                "LEVEL_6_2_HELL",
                "LEVEL_6_3_NORMAL",
                "LEVEL_6_3_NIGHTMARE",
                "LEVEL_6_3_HELL",
                "LEVEL_6_4_NORMAL",
                "LEVEL_6_4_NIGHTMARE",
                "LEVEL_6_4_HELL",
                "LEVEL_6_5_NORMAL",
                "LEVEL_6_5_NIGHTMARE",
                "LEVEL_6_5_HELL",
                "LEVEL_6_6_NORMAL",
                "LEVEL_6_6_NIGHTMARE",
                "LEVEL_6_6_HELL",
                "LEVEL_6_7_NORMAL",
                "LEVEL_6_7_NIGHTMARE",
                "LEVEL_6_7_HELL",
                "LEVEL_6_8_NORMAL",
                "LEVEL_6_8_NIGHTMARE",
                "LEVEL_6_8_HELL",
                "LEVEL_6_9_NORMAL",
                "LEVEL_6_9_NIGHTMARE",
                "LEVEL_6_9_HELL",
                "LEVEL_6_10_NORMAL",
                "LEVEL_6_10_NIGHTMARE",
                "LEVEL_6_10_HELL",
                "LEVEL_6_11_NORMAL",
                "LEVEL_6_11_NIGHTMARE",
                "LEVEL_6_11_HELL",
                "LEVEL_6_12_NORMAL",
                "LEVEL_6_12_NIGHTMARE",
                "LEVEL_6_12_HELL",
                "LEVEL_6_13_NORMAL",
                "LEVEL_6_13_NIGHTMARE",
                "LEVEL_6_13_HELL",
                "LEVEL_6_14_NORMAL",
                "LEVEL_6_14_NIGHTMARE",
                "LEVEL_6_14_HELL",
                "LEVEL_6_15_NORMAL",
                "LEVEL_6_15_NIGHTMARE",
                "LEVEL_6_15_HELL",
                "LEVEL_7_1_NORMAL",
                "LEVEL_7_1_NIGHTMARE",
                "LEVEL_7_1_HELL",
                "LEVEL_7_2_NORMAL",
                "LEVEL_7_2_NIGHTMARE",
                "LEVEL_7_2_HELL",
                "LEVEL_7_3_NORMAL",
                "LEVEL_7_3_NIGHTMARE",
                "LEVEL_7_3_HELL",
                "LEVEL_7_4_NORMAL",
                "LEVEL_7_4_NIGHTMARE",
                "LEVEL_7_4_HELL",
                "LEVEL_7_5_NORMAL",
                "LEVEL_7_5_NIGHTMARE",
                "LEVEL_7_5_HELL",
                "LEVEL_7_6_NORMAL",
                "LEVEL_7_6_NIGHTMARE",
                "LEVEL_7_6_HELL",
                "LEVEL_7_7_NORMAL",
                "LEVEL_7_7_NIGHTMARE",
                "LEVEL_7_7_HELL",
                "LEVEL_7_8_NORMAL",
                "LEVEL_7_8_NIGHTMARE",
                "LEVEL_7_8_HELL",
                "LEVEL_7_9_NORMAL",
                "LEVEL_7_9_NIGHTMARE",
                "LEVEL_7_9_HELL",
                "LEVEL_7_10_NORMAL",
                "LEVEL_7_10_NIGHTMARE",
                "LEVEL_7_10_HELL",
                "LEVEL_7_11_NORMAL",
                "LEVEL_7_11_NIGHTMARE",
                "LEVEL_7_11_HELL",
                "LEVEL_7_12_NORMAL",
                "LEVEL_7_12_NIGHTMARE",
                "LEVEL_7_12_HELL",
                "LEVEL_7_13_NORMAL",
                "LEVEL_7_13_NIGHTMARE",
                "LEVEL_7_13_HELL",
                "LEVEL_7_14_NORMAL",
                "LEVEL_7_14_NIGHTMARE",
                "LEVEL_7_14_HELL",
                "LEVEL_7_15_NORMAL",
                "LEVEL_7_15_NIGHTMARE",
                "LEVEL_7_15_HELL",
                "LEVEL_8_1_NORMAL",
                "LEVEL_8_1_NIGHTMARE",
                "LEVEL_8_1_HELL",
                "LEVEL_8_2_NORMAL",
                "LEVEL_8_2_NIGHTMARE",
                "LEVEL_8_2_HELL",
                "LEVEL_8_3_NORMAL",
                "LEVEL_8_3_NIGHTMARE",
                "LEVEL_8_3_HELL",
                "LEVEL_8_4_NORMAL",
                "LEVEL_8_4_NIGHTMARE",
                "LEVEL_8_4_HELL",
                "LEVEL_8_5_NORMAL",
                "LEVEL_8_5_NIGHTMARE",
                "LEVEL_8_5_HELL",
                "LEVEL_8_6_NORMAL",
                "LEVEL_8_6_NIGHTMARE",
                "LEVEL_8_6_HELL",
                "LEVEL_8_7_NORMAL",
                "LEVEL_8_7_NIGHTMARE",
                "LEVEL_8_7_HELL",
                "LEVEL_8_8_NORMAL",
                "LEVEL_8_8_NIGHTMARE",
                "LEVEL_8_8_HELL",
                "LEVEL_8_9_NORMAL",
                "LEVEL_8_9_NIGHTMARE",
                "LEVEL_8_9_HELL",
                "LEVEL_8_10_NORMAL",
                "LEVEL_8_10_NIGHTMARE",
                "LEVEL_8_10_HELL",
                "LEVEL_8_11_NORMAL",
                "LEVEL_8_11_NIGHTMARE",
                "LEVEL_8_11_HELL",
                "LEVEL_8_12_NORMAL",
                "LEVEL_8_12_NIGHTMARE",
                "LEVEL_8_12_HELL",
                "LEVEL_8_13_NORMAL",
                "LEVEL_8_13_NIGHTMARE",
                "LEVEL_8_13_HELL",
                "LEVEL_8_14_NORMAL",
                "LEVEL_8_14_NIGHTMARE",
                "LEVEL_8_14_HELL",
                "LEVEL_8_15_NORMAL",
                "LEVEL_8_15_NIGHTMARE",
                "LEVEL_8_15_HELL"
        };

        /// <summary>
        /// Filled only by the private constructor, with 360 rows in rowIds order, so Rows[(int)id]
        /// is the row for id. The list is public and can be changed, and every lookup method
        /// indexes it by position. Inserting or removing an entry moves every later row away from
        /// its enum value.
        /// </summary>
        public List<LevelRewardsRow> Rows = new List<LevelRewardsRow>();


        /// <summary>
        /// Holder type for lazy, one-time creation of the singleton. The runtime runs a type's
        /// static constructor at most once and blocks other threads until it finishes. So the first
        /// thread to read Instance builds the table, and concurrent first readers all receive the
        /// same object.
        /// </summary>
        private sealed class NestedLevelRewards
        {
            /// <summary>
            /// Set only in the static constructor below; readonly keeps it from being replaced
            /// afterwards.
            /// </summary>
            static internal readonly LevelRewards instance;
            // Explicit static constructor to tell C# compiler
            // not to mark type as beforefieldinit
            static NestedLevelRewards() { instance = new LevelRewards(); }
            /// <summary>
            /// Does no work of its own. The type is private and nested, so only LevelRewards code
            /// could call this, and doing so would still run the static constructor first.
            /// </summary>
            public NestedLevelRewards() { }
        }

        /// <summary>
        /// Shared entry point. The first read triggers NestedLevelRewards' static constructor,
        /// which runs the private LevelRewards constructor and its 360 Add calls; that cost falls
        /// on whichever caller reads Instance first.
        /// </summary>
        public static LevelRewards Instance
        {
            // Later reads return the same stored object without rebuilding anything, so changes
            // made to Rows through one reference are seen through every other.
            get { return NestedLevelRewards.instance; }
        }
        /// <summary>
        /// Appends one row per rowIds member, strictly in enum order, because the lookup methods
        /// rely on list position equalling the enum value. Each call passes nine strings: the row
        /// name, a tier string, a "TRUE"/"FALSE" string, then six numeric strings, several of which
        /// are "-1" in many rows. The last two arguments follow 7/10/13 and 1/2/3 for
        /// NORMAL/NIGHTMARE/HELL, and the seventh is 1000 in every NORMAL row.
        /// </summary>
        private LevelRewards()
        {
            // Index 0, matching LEVEL_1_1_NORMAL = 0. In blocks 1 to 3 the sixth argument is 50,
            // 55 and 60 for NORMAL, NIGHTMARE and HELL. This is the only NORMAL row in the table
            // whose third argument is "TRUE".
            Rows.Add(new LevelRewardsRow("LEVEL_1_1_NORMAL", "COMMON",  "TRUE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            // The seventh argument of non-NORMAL rows is either "-1" or "500". Here NIGHTMARE has
            // 500 and HELL has -1; in 1_2 (lines below) the two are swapped.
            Rows.Add(new LevelRewardsRow("LEVEL_1_1_NIGHTMARE", "COMMON",  "FALSE", "-1",  "-1",  "55",  "500",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_1_HELL", "COMMON",  "FALSE", "-1",  "-1",  "60",  "-1",  "13",  "3" ));
            // Through block 6 the fourth argument of NORMAL rows is 5000. Non-NORMAL rows carry
            // either -1 or 10000 in that slot; in 1_2, for example, NIGHTMARE has 10000 and HELL
            // has -1.
            Rows.Add(new LevelRewardsRow("LEVEL_1_2_NORMAL", "COMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_2_NIGHTMARE", "COMMON",  "FALSE", "10000",  "-1",  "55",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_2_HELL", "COMMON",  "FALSE", "-1",  "-1",  "60",  "500",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_3_NORMAL", "COMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            // After 1_1, the "TRUE" flag in block 1 sits on odd second numbers only, alternating
            // between NIGHTMARE (1_3, 1_7, 1_11, 1_15) and HELL (1_5, 1_9, 1_13). All other rows
            // of the block pass "FALSE".
            Rows.Add(new LevelRewardsRow("LEVEL_1_3_NIGHTMARE", "COMMON",  "TRUE", "-1",  "-1",  "55",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_3_HELL", "COMMON",  "FALSE", "-1",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_4_NORMAL", "COMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_4_NIGHTMARE", "COMMON",  "FALSE", "-1",  "-1",  "55",  "500",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_4_HELL", "COMMON",  "FALSE", "-1",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_5_NORMAL", "COMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_5_NIGHTMARE", "COMMON",  "FALSE", "-1",  "-1",  "55",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_5_HELL", "COMMON",  "TRUE", "-1",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_6_NORMAL", "COMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_6_NIGHTMARE", "COMMON",  "FALSE", "10000",  "-1",  "55",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_6_HELL", "COMMON",  "FALSE", "-1",  "-1",  "60",  "500",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_7_NORMAL", "COMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_7_NIGHTMARE", "COMMON",  "TRUE", "-1",  "-1",  "55",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_7_HELL", "COMMON",  "FALSE", "10000",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_8_NORMAL", "COMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_8_NIGHTMARE", "COMMON",  "FALSE", "-1",  "-1",  "55",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_8_HELL", "COMMON",  "FALSE", "-1",  "-1",  "60",  "500",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_9_NORMAL", "COMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_9_NIGHTMARE", "COMMON",  "FALSE", "-1",  "-1",  "55",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_9_HELL", "COMMON",  "TRUE", "-1",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_10_NORMAL", "COMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_10_NIGHTMARE", "COMMON",  "FALSE", "-1",  "-1",  "55",  "500",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_10_HELL", "COMMON",  "FALSE", "-1",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_11_NORMAL", "COMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_11_NIGHTMARE", "COMMON",  "TRUE", "-1",  "-1",  "55",  "-1",  "10",  "2" ));
            // The first UNCOMMON row. From 1_11 the HELL rows switch from COMMON to UNCOMMON, and
            // they stay UNCOMMON through 2_10, while NORMAL and NIGHTMARE remain COMMON.
            Rows.Add(new LevelRewardsRow("LEVEL_1_11_HELL", "UNCOMMON",  "FALSE", "-1",  "-1",  "60",  "500",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_12_NORMAL", "COMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_12_NIGHTMARE", "COMMON",  "FALSE", "10000",  "-1",  "55",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_12_HELL", "UNCOMMON",  "FALSE", "-1",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_13_NORMAL", "COMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_13_NIGHTMARE", "COMMON",  "FALSE", "-1",  "-1",  "55",  "500",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_13_HELL", "UNCOMMON",  "TRUE", "-1",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_14_NORMAL", "COMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_14_NIGHTMARE", "COMMON",  "FALSE", "-1",  "-1",  "55",  "500",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_14_HELL", "UNCOMMON",  "FALSE", "10000",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_15_NORMAL", "COMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_15_NIGHTMARE", "COMMON",  "TRUE", "-1",  "-1",  "55",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_1_15_HELL", "UNCOMMON",  "FALSE", "-1",  "-1",  "60",  "-1",  "13",  "3" ));
            // The second block starts at index 45. No 2_1 row has "TRUE"; the NIGHTMARE/HELL
            // alternation starts at 2_3 NIGHTMARE and runs to 2_15 NIGHTMARE.
            Rows.Add(new LevelRewardsRow("LEVEL_2_1_NORMAL", "COMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_1_NIGHTMARE", "COMMON",  "FALSE", "-1",  "-1",  "55",  "500",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_1_HELL", "UNCOMMON",  "FALSE", "10000",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_2_NORMAL", "COMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_2_NIGHTMARE", "COMMON",  "FALSE", "-1",  "-1",  "55",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_2_HELL", "UNCOMMON",  "FALSE", "-1",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_3_NORMAL", "COMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_3_NIGHTMARE", "COMMON",  "TRUE", "10000",  "-1",  "55",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_3_HELL", "UNCOMMON",  "FALSE", "-1",  "-1",  "60",  "500",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_4_NORMAL", "COMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_4_NIGHTMARE", "COMMON",  "FALSE", "-1",  "-1",  "55",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_4_HELL", "UNCOMMON",  "FALSE", "-1",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_5_NORMAL", "COMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_5_NIGHTMARE", "COMMON",  "FALSE", "-1",  "-1",  "55",  "500",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_5_HELL", "UNCOMMON",  "TRUE", "-1",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_6_NORMAL", "COMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_6_NIGHTMARE", "COMMON",  "FALSE", "10000",  "-1",  "55",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_6_HELL", "UNCOMMON",  "FALSE", "-1",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_7_NORMAL", "COMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_7_NIGHTMARE", "COMMON",  "TRUE", "-1",  "-1",  "55",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_7_HELL", "UNCOMMON",  "FALSE", "-1",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_8_NORMAL", "COMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_8_NIGHTMARE", "COMMON",  "FALSE", "-1",  "-1",  "55",  "500",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_8_HELL", "UNCOMMON",  "FALSE", "10000",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_9_NORMAL", "COMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_9_NIGHTMARE", "COMMON",  "FALSE", "-1",  "-1",  "55",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_9_HELL", "UNCOMMON",  "TRUE", "-1",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_10_NORMAL", "COMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_10_NIGHTMARE", "COMMON",  "FALSE", "-1",  "-1",  "55",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_10_HELL", "UNCOMMON",  "FALSE", "-1",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_11_NORMAL", "COMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            // From 2_11, NIGHTMARE moves to UNCOMMON, and the HELL row on the next line becomes
            // the first RARE one. NORMAL stays COMMON to the end of block 2.
            Rows.Add(new LevelRewardsRow("LEVEL_2_11_NIGHTMARE", "UNCOMMON",  "TRUE", "-1",  "-1",  "55",  "500",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_11_HELL", "RARE",  "FALSE", "10000",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_12_NORMAL", "COMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_12_NIGHTMARE", "UNCOMMON",  "FALSE", "-1",  "-1",  "55",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_12_HELL", "RARE",  "FALSE", "-1",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_13_NORMAL", "COMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_13_NIGHTMARE", "UNCOMMON",  "FALSE", "-1",  "-1",  "55",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_13_HELL", "RARE",  "TRUE", "-1",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_14_NORMAL", "COMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_14_NIGHTMARE", "UNCOMMON",  "FALSE", "-1",  "-1",  "55",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_14_HELL", "RARE",  "FALSE", "-1",  "-1",  "60",  "500",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_15_NORMAL", "COMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_15_NIGHTMARE", "UNCOMMON",  "TRUE", "10000",  "-1",  "55",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_2_15_HELL", "RARE",  "FALSE", "-1",  "-1",  "60",  "-1",  "13",  "3" ));
            // The third block starts at index 90. Its NORMAL and NIGHTMARE rows are UNCOMMON and
            // its HELL rows RARE throughout, while the sixth argument keeps block 1's 50/55/60.
            Rows.Add(new LevelRewardsRow("LEVEL_3_1_NORMAL", "UNCOMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_1_NIGHTMARE", "UNCOMMON",  "FALSE", "-1",  "-1",  "55",  "500",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_1_HELL", "RARE",  "FALSE", "-1",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_2_NORMAL", "UNCOMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_2_NIGHTMARE", "UNCOMMON",  "FALSE", "10000",  "-1",  "55",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_2_HELL", "RARE",  "FALSE", "-1",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_3_NORMAL", "UNCOMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_3_NIGHTMARE", "UNCOMMON",  "TRUE", "-1",  "-1",  "55",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_3_HELL", "RARE",  "FALSE", "-1",  "-1",  "60",  "500",  "13",  "3" ));
            // Index 99, matching LEVEL_3_4_NORMAL. The HELL row two lines down is index 101, the
            // value worked through in the enum's formula.
            Rows.Add(new LevelRewardsRow("LEVEL_3_4_NORMAL", "UNCOMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_4_NIGHTMARE", "UNCOMMON",  "FALSE", "-1",  "-1",  "55",  "500",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_4_HELL", "RARE",  "FALSE", "-1",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_5_NORMAL", "UNCOMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_5_NIGHTMARE", "UNCOMMON",  "FALSE", "-1",  "-1",  "55",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_5_HELL", "RARE",  "TRUE", "10000",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_6_NORMAL", "UNCOMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_6_NIGHTMARE", "UNCOMMON",  "FALSE", "-1",  "-1",  "55",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_6_HELL", "RARE",  "FALSE", "-1",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_7_NORMAL", "UNCOMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_7_NIGHTMARE", "UNCOMMON",  "TRUE", "10000",  "-1",  "55",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_7_HELL", "RARE",  "FALSE", "-1",  "-1",  "60",  "500",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_8_NORMAL", "UNCOMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_8_NIGHTMARE", "UNCOMMON",  "FALSE", "-1",  "-1",  "55",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_8_HELL", "RARE",  "FALSE", "10000",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_9_NORMAL", "UNCOMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_9_NIGHTMARE", "UNCOMMON",  "FALSE", "-1",  "-1",  "55",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_9_HELL", "RARE",  "TRUE", "-1",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_10_NORMAL", "UNCOMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_10_NIGHTMARE", "UNCOMMON",  "FALSE", "-1",  "-1",  "55",  "500",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_10_HELL", "RARE",  "FALSE", "-1",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_11_NORMAL", "UNCOMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_11_NIGHTMARE", "UNCOMMON",  "TRUE", "-1",  "-1",  "55",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_11_HELL", "RARE",  "FALSE", "-1",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_12_NORMAL", "UNCOMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            // Unlike most non-NORMAL rows, this one has both the fourth argument (10000) and the
            // seventh (500) set rather than -1.
            Rows.Add(new LevelRewardsRow("LEVEL_3_12_NIGHTMARE", "UNCOMMON",  "FALSE", "10000",  "-1",  "55",  "500",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_12_HELL", "RARE",  "FALSE", "-1",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_13_NORMAL", "UNCOMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_13_NIGHTMARE", "UNCOMMON",  "FALSE", "-1",  "-1",  "55",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_13_HELL", "RARE",  "TRUE", "-1",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_14_NORMAL", "UNCOMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_14_NIGHTMARE", "UNCOMMON",  "FALSE", "-1",  "-1",  "55",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_14_HELL", "RARE",  "FALSE", "-1",  "-1",  "60",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_15_NORMAL", "UNCOMMON",  "FALSE", "5000",  "-1",  "50",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_15_NIGHTMARE", "UNCOMMON",  "TRUE", "-1",  "-1",  "55",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_3_15_HELL", "RARE",  "FALSE", "-1",  "-1",  "60",  "500",  "13",  "3" ));
            // The fourth block starts at index 135. The sixth argument rises to 70/80/90, and
            // NIGHTMARE becomes RARE while NORMAL stays UNCOMMON.
            Rows.Add(new LevelRewardsRow("LEVEL_4_1_NORMAL", "UNCOMMON",  "FALSE", "5000",  "-1",  "70",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_1_NIGHTMARE", "RARE",  "FALSE", "10000",  "-1",  "80",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_1_HELL", "RARE",  "FALSE", "-1",  "-1",  "90",  "500",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_2_NORMAL", "UNCOMMON",  "FALSE", "5000",  "-1",  "70",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_2_NIGHTMARE", "RARE",  "FALSE", "-1",  "-1",  "80",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_2_HELL", "RARE",  "FALSE", "-1",  "-1",  "90",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_3_NORMAL", "UNCOMMON",  "FALSE", "5000",  "-1",  "70",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_3_NIGHTMARE", "RARE",  "TRUE", "-1",  "-1",  "80",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_3_HELL", "RARE",  "FALSE", "-1",  "-1",  "90",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_4_NORMAL", "UNCOMMON",  "FALSE", "5000",  "-1",  "70",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_4_NIGHTMARE", "RARE",  "FALSE", "-1",  "-1",  "80",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_4_HELL", "RARE",  "FALSE", "-1",  "-1",  "90",  "500",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_5_NORMAL", "UNCOMMON",  "FALSE", "5000",  "-1",  "70",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_5_NIGHTMARE", "RARE",  "FALSE", "10000",  "-1",  "80",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_5_HELL", "RARE",  "TRUE", "-1",  "-1",  "90",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_6_NORMAL", "UNCOMMON",  "FALSE", "5000",  "-1",  "70",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_6_NIGHTMARE", "RARE",  "FALSE", "-1",  "-1",  "80",  "-1",  "10",  "2" ));
            // The first EPIC row. From 4_6 the block's HELL rows are EPIC, while its first five
            // HELL rows are RARE.
            Rows.Add(new LevelRewardsRow("LEVEL_4_6_HELL", "EPIC",  "FALSE", "10000",  "-1",  "90",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_7_NORMAL", "UNCOMMON",  "FALSE", "5000",  "-1",  "70",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_7_NIGHTMARE", "RARE",  "TRUE", "-1",  "-1",  "80",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_7_HELL", "EPIC",  "FALSE", "-1",  "-1",  "90",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_8_NORMAL", "UNCOMMON",  "FALSE", "5000",  "-1",  "70",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_8_NIGHTMARE", "RARE",  "FALSE", "-1",  "-1",  "80",  "500",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_8_HELL", "EPIC",  "FALSE", "-1",  "-1",  "90",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_9_NORMAL", "UNCOMMON",  "FALSE", "5000",  "-1",  "70",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_9_NIGHTMARE", "RARE",  "FALSE", "10000",  "-1",  "80",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_9_HELL", "EPIC",  "TRUE", "-1",  "-1",  "90",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_10_NORMAL", "UNCOMMON",  "FALSE", "5000",  "-1",  "70",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_10_NIGHTMARE", "RARE",  "FALSE", "-1",  "-1",  "80",  "500",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_10_HELL", "EPIC",  "FALSE", "-1",  "-1",  "90",  "-1",  "13",  "3" ));
            // From 4_11 the NORMAL rows become RARE, so the last five sublevels of block 4 read
            // RARE/RARE/EPIC.
            Rows.Add(new LevelRewardsRow("LEVEL_4_11_NORMAL", "RARE",  "FALSE", "5000",  "-1",  "70",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_11_NIGHTMARE", "RARE",  "TRUE", "-1",  "-1",  "80",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_11_HELL", "EPIC",  "FALSE", "-1",  "-1",  "90",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_12_NORMAL", "RARE",  "FALSE", "5000",  "-1",  "70",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_12_NIGHTMARE", "RARE",  "FALSE", "10000",  "-1",  "80",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_12_HELL", "EPIC",  "FALSE", "-1",  "-1",  "90",  "500",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_13_NORMAL", "RARE",  "FALSE", "5000",  "-1",  "70",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_13_NIGHTMARE", "RARE",  "FALSE", "-1",  "-1",  "80",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_13_HELL", "EPIC",  "TRUE", "-1",  "-1",  "90",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_14_NORMAL", "RARE",  "FALSE", "5000",  "-1",  "70",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_14_NIGHTMARE", "RARE",  "FALSE", "-1",  "-1",  "80",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_14_HELL", "EPIC",  "FALSE", "-1",  "-1",  "90",  "500",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_15_NORMAL", "RARE",  "FALSE", "5000",  "-1",  "70",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_15_NIGHTMARE", "RARE",  "TRUE", "10000",  "-1",  "80",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_4_15_HELL", "EPIC",  "FALSE", "-1",  "-1",  "90",  "-1",  "13",  "3" ));
            // The fifth block starts at index 180. The sixth argument rises to 100/120/140, and
            // NORMAL/NIGHTMARE/HELL read RARE/RARE/EPIC.
            Rows.Add(new LevelRewardsRow("LEVEL_5_1_NORMAL", "RARE",  "FALSE", "5000",  "-1",  "100",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_1_NIGHTMARE", "RARE",  "FALSE", "10000",  "-1",  "120",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_1_HELL", "EPIC",  "FALSE", "-1",  "-1",  "140",  "500",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_2_NORMAL", "RARE",  "FALSE", "5000",  "-1",  "100",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_2_NIGHTMARE", "RARE",  "FALSE", "-1",  "-1",  "120",  "500",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_2_HELL", "EPIC",  "FALSE", "-1",  "-1",  "140",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_3_NORMAL", "RARE",  "FALSE", "5000",  "-1",  "100",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_3_NIGHTMARE", "RARE",  "TRUE", "10000",  "-1",  "120",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_3_HELL", "EPIC",  "FALSE", "-1",  "-1",  "140",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_4_NORMAL", "RARE",  "FALSE", "5000",  "-1",  "100",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_4_NIGHTMARE", "RARE",  "FALSE", "-1",  "-1",  "120",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_4_HELL", "EPIC",  "FALSE", "10000",  "-1",  "140",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_5_NORMAL", "RARE",  "FALSE", "5000",  "-1",  "100",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_5_NIGHTMARE", "RARE",  "FALSE", "-1",  "-1",  "120",  "500",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_5_HELL", "EPIC",  "TRUE", "-1",  "-1",  "140",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_6_NORMAL", "RARE",  "FALSE", "5000",  "-1",  "100",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_6_NIGHTMARE", "RARE",  "FALSE", "-1",  "-1",  "120",  "500",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_6_HELL", "EPIC",  "FALSE", "-1",  "-1",  "140",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_7_NORMAL", "RARE",  "FALSE", "5000",  "-1",  "100",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_7_NIGHTMARE", "RARE",  "TRUE", "10000",  "-1",  "120",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_7_HELL", "EPIC",  "FALSE", "-1",  "-1",  "140",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_8_NORMAL", "RARE",  "FALSE", "5000",  "-1",  "100",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_8_NIGHTMARE", "RARE",  "FALSE", "-1",  "-1",  "120",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_8_HELL", "EPIC",  "FALSE", "-1",  "-1",  "140",  "500",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_9_NORMAL", "RARE",  "FALSE", "5000",  "-1",  "100",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_9_NIGHTMARE", "RARE",  "FALSE", "-1",  "-1",  "120",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_9_HELL", "EPIC",  "TRUE", "10000",  "-1",  "140",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_10_NORMAL", "RARE",  "FALSE", "5000",  "-1",  "100",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_10_NIGHTMARE", "RARE",  "FALSE", "-1",  "-1",  "120",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_10_HELL", "EPIC",  "FALSE", "-1",  "-1",  "140",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_11_NORMAL", "RARE",  "FALSE", "5000",  "-1",  "100",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_11_NIGHTMARE", "RARE",  "TRUE", "-1",  "-1",  "120",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_11_HELL", "EPIC",  "FALSE", "-1",  "-1",  "140",  "500",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_12_NORMAL", "RARE",  "FALSE", "5000",  "-1",  "100",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_12_NIGHTMARE", "RARE",  "FALSE", "10000",  "-1",  "120",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_12_HELL", "EPIC",  "FALSE", "-1",  "-1",  "140",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_13_NORMAL", "RARE",  "FALSE", "5000",  "-1",  "100",  "1000",  "7",  "1" ));
            // From 5_13 NIGHTMARE is EPIC as well, leaving only the NORMAL rows of 5_13 to 5_15 at
            // RARE.
            Rows.Add(new LevelRewardsRow("LEVEL_5_13_NIGHTMARE", "EPIC",  "FALSE", "-1",  "-1",  "120",  "500",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_13_HELL", "EPIC",  "TRUE", "-1",  "-1",  "140",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_14_NORMAL", "RARE",  "FALSE", "5000",  "-1",  "100",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_14_NIGHTMARE", "EPIC",  "FALSE", "10000",  "-1",  "120",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_14_HELL", "EPIC",  "FALSE", "-1",  "-1",  "140",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_15_NORMAL", "RARE",  "FALSE", "5000",  "-1",  "100",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_15_NIGHTMARE", "EPIC",  "TRUE", "-1",  "-1",  "120",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_5_15_HELL", "EPIC",  "FALSE", "-1",  "-1",  "140",  "-1",  "13",  "3" ));
            // The sixth block starts at index 225. The sixth argument jumps to 200/250/300, and
            // the fifth argument is set for the first time: 10 for NIGHTMARE and 15 for HELL, with
            // NORMAL still -1. Every row of 6_1 to 6_5 is EPIC.
            Rows.Add(new LevelRewardsRow("LEVEL_6_1_NORMAL", "EPIC",  "FALSE", "5000",  "-1",  "200",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_1_NIGHTMARE", "EPIC",  "FALSE", "-1",  "10",  "250",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_1_HELL", "EPIC",  "FALSE", "-1",  "15",  "300",  "500",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_2_NORMAL", "EPIC",  "FALSE", "5000",  "-1",  "200",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_2_NIGHTMARE", "EPIC",  "FALSE", "-1",  "10",  "250",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_2_HELL", "EPIC",  "FALSE", "10000",  "15",  "300",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_3_NORMAL", "EPIC",  "FALSE", "5000",  "-1",  "200",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_3_NIGHTMARE", "EPIC",  "TRUE", "-1",  "10",  "250",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_3_HELL", "EPIC",  "FALSE", "-1",  "15",  "300",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_4_NORMAL", "EPIC",  "FALSE", "5000",  "-1",  "200",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_4_NIGHTMARE", "EPIC",  "FALSE", "10000",  "10",  "250",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_4_HELL", "EPIC",  "FALSE", "-1",  "15",  "300",  "500",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_5_NORMAL", "EPIC",  "FALSE", "5000",  "-1",  "200",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_5_NIGHTMARE", "EPIC",  "FALSE", "-1",  "10",  "250",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_5_HELL", "EPIC",  "TRUE", "-1",  "15",  "300",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_6_NORMAL", "EPIC",  "FALSE", "5000",  "-1",  "200",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_6_NIGHTMARE", "EPIC",  "FALSE", "10000",  "10",  "250",  "-1",  "10",  "2" ));
            // The first LEGENDARY row. HELL rows are LEGENDARY from 6_6 through the end of the
            // table, while NORMAL and NIGHTMARE stay EPIC.
            Rows.Add(new LevelRewardsRow("LEVEL_6_6_HELL", "LEGENDARY",  "FALSE", "-1",  "15",  "300",  "500",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_7_NORMAL", "EPIC",  "FALSE", "5000",  "-1",  "200",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_7_NIGHTMARE", "EPIC",  "TRUE", "-1",  "10",  "250",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_7_HELL", "LEGENDARY",  "FALSE", "-1",  "15",  "300",  "500",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_8_NORMAL", "EPIC",  "FALSE", "5000",  "-1",  "200",  "1000",  "7",  "1" ));
            // Another row with a non-NORMAL seventh argument of 500, here paired with a fifth
            // argument of 10 and a fourth of -1.
            Rows.Add(new LevelRewardsRow("LEVEL_6_8_NIGHTMARE", "EPIC",  "FALSE", "-1",  "10",  "250",  "500",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_8_HELL", "LEGENDARY",  "FALSE", "10000",  "15",  "300",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_9_NORMAL", "EPIC",  "FALSE", "5000",  "-1",  "200",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_9_NIGHTMARE", "EPIC",  "FALSE", "-1",  "10",  "250",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_9_HELL", "LEGENDARY",  "TRUE", "-1",  "15",  "300",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_10_NORMAL", "EPIC",  "FALSE", "5000",  "-1",  "200",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_10_NIGHTMARE", "EPIC",  "FALSE", "10000",  "10",  "250",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_10_HELL", "LEGENDARY",  "FALSE", "-1",  "15",  "300",  "500",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_11_NORMAL", "EPIC",  "FALSE", "5000",  "-1",  "200",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_11_NIGHTMARE", "EPIC",  "TRUE", "-1",  "10",  "250",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_11_HELL", "LEGENDARY",  "FALSE", "10000",  "15",  "300",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_12_NORMAL", "EPIC",  "FALSE", "5000",  "-1",  "200",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_12_NIGHTMARE", "EPIC",  "FALSE", "-1",  "10",  "250",  "500",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_12_HELL", "LEGENDARY",  "FALSE", "10000",  "15",  "300",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_13_NORMAL", "EPIC",  "FALSE", "5000",  "-1",  "200",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_13_NIGHTMARE", "EPIC",  "FALSE", "-1",  "10",  "250",  "500",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_13_HELL", "LEGENDARY",  "TRUE", "-1",  "15",  "300",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_14_NORMAL", "EPIC",  "FALSE", "5000",  "-1",  "200",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_14_NIGHTMARE", "EPIC",  "FALSE", "-1",  "10",  "250",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_14_HELL", "LEGENDARY",  "FALSE", "10000",  "15",  "300",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_15_NORMAL", "EPIC",  "FALSE", "5000",  "-1",  "200",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_15_NIGHTMARE", "EPIC",  "TRUE", "-1",  "10",  "250",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_6_15_HELL", "LEGENDARY",  "FALSE", "-1",  "15",  "300",  "-1",  "13",  "3" ));
            // The seventh block starts at index 270. The NORMAL fourth argument rises to 25000,
            // and non-NORMAL rows use -1 or 50000 instead of 10000. The fifth argument is 15/20
            // for NIGHTMARE/HELL, and the sixth is 250/300/350.
            Rows.Add(new LevelRewardsRow("LEVEL_7_1_NORMAL", "EPIC",  "FALSE", "25000",  "-1",  "250",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_1_NIGHTMARE", "EPIC",  "FALSE", "50000",  "15",  "300",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_1_HELL", "LEGENDARY",  "FALSE", "-1",  "20",  "350",  "500",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_2_NORMAL", "EPIC",  "FALSE", "25000",  "-1",  "250",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_2_NIGHTMARE", "EPIC",  "FALSE", "-1",  "15",  "300",  "500",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_2_HELL", "LEGENDARY",  "FALSE", "-1",  "20",  "350",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_3_NORMAL", "EPIC",  "FALSE", "25000",  "-1",  "250",  "1000",  "7",  "1" ));
            // Unlike blocks 2 to 6 and 8, block 7 has no "TRUE" at 3 NIGHTMARE or 7 NIGHTMARE. Its
            // first "TRUE" is 7_5 HELL, followed by 7_9 HELL, 7_11 NIGHTMARE, 7_13 HELL and 7_15
            // NIGHTMARE.
            Rows.Add(new LevelRewardsRow("LEVEL_7_3_NIGHTMARE", "EPIC",  "FALSE", "50000",  "15",  "300",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_3_HELL", "LEGENDARY",  "FALSE", "-1",  "20",  "350",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_4_NORMAL", "EPIC",  "FALSE", "25000",  "-1",  "250",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_4_NIGHTMARE", "EPIC",  "FALSE", "-1",  "15",  "300",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_4_HELL", "LEGENDARY",  "FALSE", "50000",  "20",  "350",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_5_NORMAL", "EPIC",  "FALSE", "25000",  "-1",  "250",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_5_NIGHTMARE", "EPIC",  "FALSE", "-1",  "15",  "300",  "500",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_5_HELL", "LEGENDARY",  "TRUE", "-1",  "20",  "350",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_6_NORMAL", "EPIC",  "FALSE", "25000",  "-1",  "250",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_6_NIGHTMARE", "EPIC",  "FALSE", "-1",  "15",  "300",  "500",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_6_HELL", "LEGENDARY",  "FALSE", "-1",  "20",  "350",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_7_NORMAL", "EPIC",  "FALSE", "25000",  "-1",  "250",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_7_NIGHTMARE", "EPIC",  "FALSE", "50000",  "15",  "300",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_7_HELL", "LEGENDARY",  "FALSE", "-1",  "20",  "350",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_8_NORMAL", "EPIC",  "FALSE", "25000",  "-1",  "250",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_8_NIGHTMARE", "EPIC",  "FALSE", "-1",  "15",  "300",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_8_HELL", "LEGENDARY",  "FALSE", "-1",  "20",  "350",  "500",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_9_NORMAL", "EPIC",  "FALSE", "25000",  "-1",  "250",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_9_NIGHTMARE", "EPIC",  "FALSE", "-1",  "15",  "300",  "-1",  "10",  "2" ));
            // One of the few rows with "TRUE" and a non -1 fourth argument (50000) together, as
            // with 2_3, 2_15, 3_5, 3_7, 4_15, 5_3, 5_7 and 5_9.
            Rows.Add(new LevelRewardsRow("LEVEL_7_9_HELL", "LEGENDARY",  "TRUE", "50000",  "20",  "350",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_10_NORMAL", "EPIC",  "FALSE", "25000",  "-1",  "250",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_10_NIGHTMARE", "EPIC",  "FALSE", "-1",  "15",  "300",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_10_HELL", "LEGENDARY",  "FALSE", "-1",  "20",  "350",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_11_NORMAL", "EPIC",  "FALSE", "25000",  "-1",  "250",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_11_NIGHTMARE", "EPIC",  "TRUE", "-1",  "15",  "300",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_11_HELL", "LEGENDARY",  "FALSE", "-1",  "20",  "350",  "500",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_12_NORMAL", "EPIC",  "FALSE", "25000",  "-1",  "250",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_12_NIGHTMARE", "EPIC",  "FALSE", "50000",  "15",  "300",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_12_HELL", "LEGENDARY",  "FALSE", "-1",  "20",  "350",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_13_NORMAL", "EPIC",  "FALSE", "25000",  "-1",  "250",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_13_NIGHTMARE", "EPIC",  "FALSE", "-1",  "15",  "300",  "500",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_13_HELL", "LEGENDARY",  "TRUE", "-1",  "20",  "350",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_14_NORMAL", "EPIC",  "FALSE", "25000",  "-1",  "250",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_14_NIGHTMARE", "EPIC",  "FALSE", "50000",  "15",  "300",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_14_HELL", "LEGENDARY",  "FALSE", "-1",  "20",  "350",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_15_NORMAL", "EPIC",  "FALSE", "25000",  "-1",  "250",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_15_NIGHTMARE", "EPIC",  "TRUE", "-1",  "15",  "300",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_7_15_HELL", "LEGENDARY",  "FALSE", "-1",  "20",  "350",  "-1",  "13",  "3" ));
            // The eighth block starts at index 315. The NORMAL fourth argument is 15000, and
            // non-NORMAL rows use -1 or 30000. The sixth argument is 300/350/400, and the tiers
            // read EPIC/EPIC/LEGENDARY.
            Rows.Add(new LevelRewardsRow("LEVEL_8_1_NORMAL", "EPIC",  "FALSE", "15000",  "-1",  "300",  "1000",  "7",  "1" ));
            // In 8_1 the fifth argument is 10 for NIGHTMARE and 15 for HELL, as in block 6. From
            // 8_2 on it is 15 and 20, as in block 7.
            Rows.Add(new LevelRewardsRow("LEVEL_8_1_NIGHTMARE", "EPIC",  "FALSE", "-1",  "10",  "350",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_1_HELL", "LEGENDARY",  "FALSE", "-1",  "15",  "400",  "500",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_2_NORMAL", "EPIC",  "FALSE", "15000",  "-1",  "300",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_2_NIGHTMARE", "EPIC",  "FALSE", "-1",  "15",  "350",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_2_HELL", "LEGENDARY",  "FALSE", "30000",  "20",  "400",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_3_NORMAL", "EPIC",  "FALSE", "15000",  "-1",  "300",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_3_NIGHTMARE", "EPIC",  "TRUE", "-1",  "15",  "350",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_3_HELL", "LEGENDARY",  "FALSE", "-1",  "20",  "400",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_4_NORMAL", "EPIC",  "FALSE", "15000",  "-1",  "300",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_4_NIGHTMARE", "EPIC",  "FALSE", "30000",  "15",  "350",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_4_HELL", "LEGENDARY",  "FALSE", "-1",  "20",  "400",  "500",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_5_NORMAL", "EPIC",  "FALSE", "15000",  "-1",  "300",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_5_NIGHTMARE", "EPIC",  "FALSE", "-1",  "15",  "350",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_5_HELL", "LEGENDARY",  "TRUE", "-1",  "20",  "400",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_6_NORMAL", "EPIC",  "FALSE", "15000",  "-1",  "300",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_6_NIGHTMARE", "EPIC",  "FALSE", "30000",  "15",  "350",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_6_HELL", "LEGENDARY",  "FALSE", "-1",  "20",  "400",  "500",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_7_NORMAL", "EPIC",  "FALSE", "15000",  "-1",  "300",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_7_NIGHTMARE", "EPIC",  "TRUE", "-1",  "15",  "350",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_7_HELL", "LEGENDARY",  "FALSE", "-1",  "20",  "400",  "500",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_8_NORMAL", "EPIC",  "FALSE", "15000",  "-1",  "300",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_8_NIGHTMARE", "EPIC",  "FALSE", "-1",  "15",  "350",  "500",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_8_HELL", "LEGENDARY",  "FALSE", "30000",  "20",  "400",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_9_NORMAL", "EPIC",  "FALSE", "15000",  "-1",  "300",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_9_NIGHTMARE", "EPIC",  "FALSE", "-1",  "15",  "350",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_9_HELL", "LEGENDARY",  "TRUE", "-1",  "20",  "400",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_10_NORMAL", "EPIC",  "FALSE", "15000",  "-1",  "300",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_10_NIGHTMARE", "EPIC",  "FALSE", "30000",  "15",  "350",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_10_HELL", "LEGENDARY",  "FALSE", "-1",  "20",  "400",  "500",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_11_NORMAL", "EPIC",  "FALSE", "15000",  "-1",  "300",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_11_NIGHTMARE", "EPIC",  "TRUE", "-1",  "15",  "350",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_11_HELL", "LEGENDARY",  "FALSE", "30000",  "20",  "400",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_12_NORMAL", "EPIC",  "FALSE", "15000",  "-1",  "300",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_12_NIGHTMARE", "EPIC",  "FALSE", "-1",  "15",  "350",  "500",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_12_HELL", "LEGENDARY",  "FALSE", "30000",  "20",  "400",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_13_NORMAL", "EPIC",  "FALSE", "15000",  "-1",  "300",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_13_NIGHTMARE", "EPIC",  "FALSE", "-1",  "15",  "350",  "500",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_13_HELL", "LEGENDARY",  "TRUE", "-1",  "20",  "400",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_14_NORMAL", "EPIC",  "FALSE", "15000",  "-1",  "300",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_14_NIGHTMARE", "EPIC",  "FALSE", "-1",  "15",  "350",  "-1",  "10",  "2" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_14_HELL", "LEGENDARY",  "FALSE", "30000",  "20",  "400",  "-1",  "13",  "3" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_15_NORMAL", "EPIC",  "FALSE", "15000",  "-1",  "300",  "1000",  "7",  "1" ));
            Rows.Add(new LevelRewardsRow("LEVEL_8_15_NIGHTMARE", "EPIC",  "TRUE", "-1",  "15",  "350",  "-1",  "10",  "2" ));
            // The last Add, at index 359, matching LEVEL_8_15_HELL = 359. After this line
            // Rows.Count is 360, one row per enum member.
            Rows.Add(new LevelRewardsRow("LEVEL_8_15_HELL", "LEGENDARY",  "FALSE", "-1",  "20",  "400",  "-1",  "13",  "3" ));
            
        }
        
        /// <summary>
        /// String lookup for callers working through IGoogle2uDB. Enum.Parse (case-sensitive in
        /// this overload) turns the text into a rowIds value, which then indexes Rows. The result
        /// is either the row at that position or null after a logged error.
        /// </summary>
        public IGoogle2uRow GetGenRow(string in_RowString)
        {
            // Stays null unless both the parse and the list access succeed, so null is the failure
            // signal callers must check for.
            IGoogle2uRow resultRow = null;


            try
            {
                // Trace: "LEVEL_2_3_HELL" parses to 53 and returns Rows[53]. Enum.Parse trims
                // surrounding spaces and also accepts numeric text, so "53" gives the same row. A
                // comma-separated list is OR-combined: "LEVEL_1_1_NIGHTMARE, LEVEL_1_1_HELL" gives
                // 1 | 2 = 3, the LEVEL_1_2_NORMAL row. A number outside 0..359 such as "400"
                // parses, but Rows[400] then throws ArgumentOutOfRangeException.
                resultRow = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
            }
            catch (ArgumentException)
            {
                // Reached for unknown or wrongly cased names, empty or blank text, and null input,
                // since the ArgumentNullException from Enum.Parse derives from ArgumentException.
                // It is also reached for the out-of-range index case, because
                // ArgumentOutOfRangeException derives from ArgumentException too. With null input
                // the logged text starts directly with " is not a member".
                Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }

            // Returns the row, or null after the error has been logged; no exception from the
            // cases above reaches the caller.
            return resultRow;
        }
        
        /// <summary>
        /// Enum-typed lookup through the interface. No parsing is needed: the enum value itself is
        /// the list index. The precondition is that in_RowID lies within 0..Rows.Count-1, which
        /// holds for every declared member while Rows keeps its 360 entries.
        /// </summary>
        public IGoogle2uRow GetGenRow(rowIds in_RowID)
        {
            // Null only if the indexing below does not complete; for a declared member it is
            // replaced by the row.
            IGoogle2uRow resultRow = null;


            try
            {
                // For example, rowIds.LEVEL_6_6_HELL is 5 * 45 + 5 * 3 + 2 = 242, so this returns
                // Rows[242], the first LEGENDARY row added by the constructor.
                resultRow = Rows[(int)in_RowID];
            }
            catch (KeyNotFoundException e)
            {
                Debug.LogError(
                    in_RowID + " not found: " + e.Message);
            }
            // Returned as IGoogle2uRow; callers that need the concrete fields should use GetRow
            // instead, which avoids a cast.
            return resultRow;
        }

        /// <summary>
        /// Same lookup as the enum overload of GetGenRow, but typed as LevelRewardsRow, so callers
        /// get the row's own members directly. It shares the precondition that in_RowID is a
        /// declared member while Rows still holds 360 entries in enum order.
        /// </summary>
        public LevelRewardsRow GetRow(rowIds in_RowID)
        {
            // Null until the list access succeeds.
            LevelRewardsRow resultRow = null;


            try
            {
                // The cast gives the list position directly; for example, rowIds.LEVEL_1_1_HELL is
                // 2, the third Add in the constructor.
                resultRow = Rows[(int)in_RowID];
            }
            catch (KeyNotFoundException e)
            {
                Debug.LogError(
                    in_RowID + " not found: " + e.Message);
            }
            // For any declared member, with Rows unchanged, this is the matching row rather than
            // null.
            return resultRow;
        }
        

        /// <summary>
        /// Typed twin of the string overload of GetGenRow. It follows the same parse-then-index
        /// path and the same rules on case, spacing, numeric text, comma lists and null, but
        /// returns LevelRewardsRow.
        /// </summary>
        public LevelRewardsRow GetRow(string in_RowString)
        {
            // Null is returned when parsing or indexing fails, so callers must test for it before
            // using the row.
            LevelRewardsRow resultRow = null;


            try
            {
                // Trace: "LEVEL_8_15_HELL" parses to 359, the last index, and returns the final
                // row; "LEVEL_9_1_NORMAL" has no member and fails in Enum.Parse before any list
                // access.
                resultRow = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
            }
            catch (ArgumentException)
            {
                // Catches ArgumentException and its subclasses, so null input and out-of-range
                // numeric text end here as well as unknown names, each producing one log entry.
                Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }

            // Either the looked-up row or null; this method never throws for the input cases
            // handled above.
            return resultRow;
        }
    }
}
