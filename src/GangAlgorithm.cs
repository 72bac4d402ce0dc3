/*
 * Builds an opposing gang from the player's deck and rolls the rewards for beating it. CreateGang
 * mirrors each player card with a random card of the same rarity and level, spends a random budget
 * of card level-ups, shuffles, copies the player's tokens into the gang's token slots, then
 * upgrades gang tokens until their weighted total reaches a random multiple of the player's.
 * CreateReward sums a power-of-three score over the player's cards and takes its base-3 logarithm;
 * the log scales currency, XP and token rewards, while the raw score scales the card-reward
 * chances. Results go into a GangRewardBean of flag and amount pairs.
 */
using System.Collections.Generic;
using UnityEngine;

public class GangAlgorithm
{
    /// <summary>
    /// Range of the card upgrade budget; CreateGang passes MAX + 1 because the int Random.Range
    /// excludes its upper bound, so the budget is 0 to 10.
    /// </summary>
    private static int CARD_POWER_GANG_ADVANTAGE_MIN = 0;
    /// <summary>
    /// Range of the token multiplier; the float Random.Range includes both ends, so the gang's
    /// token target is 1 to 2 times the player's.
    /// </summary>
    private static float TOKEN_POWER_GANG_ADVANTAGE_MIN = 1f;
    private static float TOKEN_POWER_GANG_ADVANTAGE_MAX = 2f;
    private static int CARD_POWER_GANG_ADVANTAGE_MAX = 10;

    /// <summary>
    /// Card power triples per level, and a rarity's level 3 equals the next rarity's level 0, so
    /// power runs along one power-of-three scale from 1 (rare, level 0) to 14348907 (primal, level
    /// 3).
    /// </summary>
    private static int CARD_POWER_RARE_LVL_0 = 1;
    private static int CARD_POWER_RARE_LVL_1 = 3;
    private static int CARD_POWER_RARE_LVL_2 = 9;
    private static int CARD_POWER_RARE_LVL_3 = 27;

    private static int CARD_POWER_EPIC_LVL_0 = 27;
    private static int CARD_POWER_EPIC_LVL_1 = 81;
    private static int CARD_POWER_EPIC_LVL_2 = 243;
    private static int CARD_POWER_EPIC_LVL_3 = 729;

    private static int CARD_POWER_LEGENDARY_LVL_0 = 729;
    private static int CARD_POWER_LEGENDARY_LVL_1 = 2187; // 729*3;
    private static int CARD_POWER_LEGENDARY_LVL_2 = 6561; // 729*9;
    private static int CARD_POWER_LEGENDARY_LVL_3 = 19683; // 729*27;

    private static int CARD_POWER_MYTHICAL_LVL_0 = 19683; // 729*27;
    private static int CARD_POWER_MYTHICAL_LVL_1 = 59049;
    private static int CARD_POWER_MYTHICAL_LVL_2 = 177147;
    private static int CARD_POWER_MYTHICAL_LVL_3 = 531441; 

    private static int CARD_POWER_PRIMAL_LVL_0 = 531441; // 19683*27;	
    private static int CARD_POWER_PRIMAL_LVL_1 = 1594323;
    private static int CARD_POWER_PRIMAL_LVL_2 = 4782969;
    private static int CARD_POWER_PRIMAL_LVL_3 = 14348907;

    // REWARD_RANDOMNESS == 0.25
    // for example, if REWARDS_RANDOMNEES == 0.25, the final value will vary 25% positively and negatively
    private static float REWARDS_RANDOMNESS = 0.25f;

    // guaranteed gold reward section
    private static float REWARD_GOLD_PROBABILITY = 1f;

    // probability boundaries for other currency rewards
    private static float REWARD_DUST_PROBABILITY = 0.75f;
    /// <summary>
    /// Gems use one shared roll: at or below 0.1 gives many gems, above 0.1 up to 0.25 gives few,
    /// so 10% many, 15% few and 75% none.
    /// </summary>
    private static float REWARD_MANY_GEMS_PROBABILITY = 0.1f;
    private static float REWARD_FEW_GEMS_PROBABILITY = 0.25f;

    public static List<CardDefinition> CreateGang(List<CardDefinition> playerCards)
    {
        // Budget of card level-ups shared by the whole gang, not per card.
        var advantage = Random.Range(CARD_POWER_GANG_ADVANTAGE_MIN, CARD_POWER_GANG_ADVANTAGE_MAX + 1);
        var tokenAdvantage = Random.Range(TOKEN_POWER_GANG_ADVANTAGE_MIN, TOKEN_POWER_GANG_ADVANTAGE_MAX);


        var gang = CreateGangCards(playerCards);

        UpgradeGangCards(gang, advantage);

        // Shuffles after the level-ups so the upgraded cards, which sit at the front, are spread
        // out before FillTokens fills slots in list order.
        KickStarterUtils.Shuffle(new System.Random(), gang);

        FillTokens(gang, playerCards);

        UpgradeTokens(gang, playerCards, tokenAdvantage);

        // Second shuffle after UpgradeTokens, whose single-token upgrades always go to the
        // earliest cards in the list first.
        KickStarterUtils.Shuffle(new System.Random(), gang);

        return gang;
    }

    private static List<CardDefinition> CreateGangCards(List<CardDefinition> playerCards)
    {
        var gang = new List<CardDefinition>();

        foreach(var card in playerCards)
        {
            gang.Add(CreateGangCard(card));
        }

        return gang;
    }

    /// <summary>
    /// Keeps the player card's rarity and level but picks a random card of that rarity; lvl goes to
    /// both GetRandomCard and FromData, so the gang card starts at the player card's level.
    /// </summary>
    private static CardDefinition CreateGangCard(CardDefinition playerCard)
    {
        var rarity = CardDefinition.GetCardRarity(playerCard);
        var lvl = CardDefinition.GetCardRow(playerCard)._Lvl;

        var gangRow = CardFactory.Instance.cardSet.GetRandomCard(rarity, lvl);

        var gangRowData = Google2u.Cards.Instance.GetRow(gangRow);

        return CardDefinition.FromData(gangRowData._Type, lvl);
    }

    /// <summary>
    /// Spends the budget greedily: each card in list order receives HigherLvl calls until its Lvl
    /// reaches 3 or the shared budget runs out, so earlier cards take the upgrades first. With a
    /// budget of 0 nothing changes.
    /// </summary>
    private static void UpgradeGangCards(List<CardDefinition> cards, int gangCardAdvantage)
    {
        int upgrades = 0;

        for(int i = 0; i < cards.Count; i++)
        {
            while(cards[i].Lvl < 3 &&
                  upgrades < gangCardAdvantage)
            {
                cards[i] = CardDefinition.HigherLvl(cards[i]);

                upgrades++;
            }
        }
    }

    /// <summary>
    /// Copies the player's tokens, in player card order, into the gang's token slots in gang order.
    /// Slots beyond the player's token count are left as they are, and tokens beyond the gang's
    /// slot count are dropped. The slot count comes from the gang card's row, not the player's.
    /// </summary>
    private static void FillTokens(List<CardDefinition> gang, List<CardDefinition> playerCards)
    {
        var tokenIndexer = new TokenIndexer(playerCards);

        int t = 0;

        for(int c = 0; c < gang.Count; c++)
        {

            var tokenSlots = CardDefinition.GetCardRow(gang[c])._TokenSlots;

            for (int s = 0; s < tokenSlots; s++)
            {
                if (t < tokenIndexer.Count)
                {
                    // AddToken returns the card to keep, so the list entry is replaced.
                    gang[c] = CardDefinition.AddToken(gang[c], tokenIndexer[t]);

                    t++;
                }
            }
        }
    }

    /// <summary>
    /// Upgrades gang tokens one at a time until their weighted count reaches round(mult × player
    /// count). For example, a player count of 10 and mult 1.5 give a target of 15; from 10, each
    /// Lvl 0 to Lvl 1 step adds 2, giving 12, 14, then 16, where the loop stops. It also stops when
    /// an upgrade leaves the count unchanged, e.g. all tokens at Lvl 3 or no tokens at all.
    /// </summary>
    private static void UpgradeTokens(List<CardDefinition> gang, List<CardDefinition> playerCards, float gangAdvantageMult)
    {
        int playerCardTokenLvl0Equivalent = TokenLvl0Count(playerCards);
        int gangCardTokenLvl0Equivalent = TokenLvl0Count(gang);
        bool tokenUpgrade = true;

        while(Mathf.RoundToInt(gangAdvantageMult * playerCardTokenLvl0Equivalent) > gangCardTokenLvl0Equivalent &&
              tokenUpgrade == true)
        {
            int gangCardTokenLvl0EquivalentBefore = gangCardTokenLvl0Equivalent;

            UpgradeOneToken(gang);
            gangCardTokenLvl0Equivalent = TokenLvl0Count(gang);

            tokenUpgrade = gangCardTokenLvl0Equivalent > gangCardTokenLvl0EquivalentBefore;
        };
    }

    /// <summary>
    /// Upgrades only the first token below Lvl 3, scanning cards and slots in list order, and
    /// writes it back into that card's TokenDefinitions array. If every token is already at Lvl 3,
    /// nothing changes.
    /// </summary>
    private static void UpgradeOneToken(List<CardDefinition> cards)
    {
        foreach(var card in cards)
        {
            for(int i = 0; i < card.TokenDefinitions.Length; i++)
            {
                if (card.TokenDefinitions[i].Lvl < 3)
                {
                    card.TokenDefinitions[i] = TokenDefinition.HigherLvl(card.TokenDefinitions[i]);

                    return;
                }
            }
        }
    }

    /// <summary>
    /// Weights tokens by level as 1, 3, 9 and 27, so each level is worth three of the level below;
    /// a level outside 0 to 3 adds nothing.
    /// </summary>
    private static int TokenLvl0Count(List<CardDefinition> cards)
    {
        int count = 0;

        foreach(var card in cards)
        {
            foreach(var token in card.TokenDefinitions)
            {
                if (token.Lvl == 0) count++;
                if (token.Lvl == 1) count += 3;
                if (token.Lvl == 2) count += 9;
                if (token.Lvl == 3) count += 27;
            }
        }

        return count;
    }

    /// <summary>
    /// Power is computed from the player's cards, not the gang's; powerLog drives currency, XP and
    /// tokens, and the raw power drives the card rewards.
    /// </summary>
    public static GangRewardBean CreateReward(List<CardDefinition> playerCards)
    {
        var rewardBean = new GangRewardBean();

        var power = GetCardsPower(playerCards);

        var powerLog = GetCardsPowerLog(power);

        CreateCurrencyRewards(rewardBean, powerLog);
        CreateXPReward(rewardBean, powerLog);
        CreateTokensReward(rewardBean, powerLog);
        CreateCardsReward(rewardBean, power);

        return rewardBean;
    }

    private static int GetCardsPower(List<CardDefinition> cards)
    {
        var powerSum = 0;

        foreach(var card in cards)
        {
            powerSum += GetCardPower(card);
        }

        return powerSum;
    }

    /// <summary>
    /// Common and uncommon cards, and levels outside 0 to 3, score 0.
    /// </summary>
    private static int GetCardPower(CardDefinition card)
    {
        var rarity = CardDefinition.GetCardRarity(card);
        var lvl = card.Lvl;

        if (rarity == CARD_RARITY.COMMON || rarity == CARD_RARITY.UNCOMMON)
        {
            return 0;
        }
        else if (rarity == CARD_RARITY.RARE)
        {
            if (lvl == 0) return CARD_POWER_RARE_LVL_0;
            if (lvl == 1) return CARD_POWER_RARE_LVL_1;
            if (lvl == 2) return CARD_POWER_RARE_LVL_2;
            if (lvl == 3) return CARD_POWER_RARE_LVL_3;
        }
        else if (rarity == CARD_RARITY.EPIC)
        {
            if (lvl == 0) return CARD_POWER_EPIC_LVL_0;
            if (lvl == 1) return CARD_POWER_EPIC_LVL_1;
            if (lvl == 2) return CARD_POWER_EPIC_LVL_2;
            if (lvl == 3) return CARD_POWER_EPIC_LVL_3;
        }
        else if (rarity == CARD_RARITY.LEGENDARY)
        {
            if (lvl == 0) return CARD_POWER_LEGENDARY_LVL_0;
            if (lvl == 1) return CARD_POWER_LEGENDARY_LVL_1;
            if (lvl == 2) return CARD_POWER_LEGENDARY_LVL_2;
            if (lvl == 3) return CARD_POWER_LEGENDARY_LVL_3;
        }
        else if (rarity == CARD_RARITY.MYTHICAL)
        {
            if (lvl == 0) return CARD_POWER_MYTHICAL_LVL_0;
            if (lvl == 1) return CARD_POWER_MYTHICAL_LVL_1;
            if (lvl == 2) return CARD_POWER_MYTHICAL_LVL_2;
            if (lvl == 3) return CARD_POWER_MYTHICAL_LVL_3;
        }
        else if (rarity == CARD_RARITY.PRIMAL)
        {
            if (lvl == 0) return CARD_POWER_PRIMAL_LVL_0;
            if (lvl == 1) return CARD_POWER_PRIMAL_LVL_1;
            if (lvl == 2) return CARD_POWER_PRIMAL_LVL_2;
            if (lvl == 3) return CARD_POWER_PRIMAL_LVL_3;
        }

        return 0;
    }

    /// <summary>
    /// A power of 0 (a deck of only common or uncommon cards) counts as 1, so it gives 0 and the
    /// base reward amounts.
    /// </summary>
    private static float GetCardsPowerLog(int power)
    {
        // Base 3 undoes the per-level tripling: one epic level 0 card (27) gives 3, and one
        // legendary level 0 card (729) gives 6.
        return Mathf.Log(Mathf.Max(power, 1), 3);
    }

    private static void CreateCurrencyRewards(GangRewardBean bean, float powerLog)
    {
        // Random.value never exceeds 1, so with REWARD_GOLD_PROBABILITY at 1 gold is always given.
        if (Random.value <= REWARD_GOLD_PROBABILITY)
        {
            bean.goldReward = true;
            // Example: powerLog 3 gives an expected 10000 + 1125 × 3 = 13375 gold, then 10031 to
            // 16719 after the ±25% spread.
            bean.goldRewardAmount = GetCurrencyAmountLinear(10000, 1125, powerLog);
        }

        if (Random.value <= REWARD_DUST_PROBABILITY)
        {
            bean.dustReward = true;
            bean.dustRewardAmount = GetCurrencyAmountLinear(200, 100, powerLog);
        }

        var gemsRand = Random.value;
        if (gemsRand <= REWARD_MANY_GEMS_PROBABILITY)
        {
            bean.gemsReward = true;

            bean.gemsRewardAmount = GetCurrencyAmountLinear(15, 2, powerLog);
        }
        else if (gemsRand <= REWARD_FEW_GEMS_PROBABILITY)
        {
            bean.gemsReward = true;

            // The int Random.Range excludes max, so this gives 10 to 14 gems.
            bean.gemsRewardAmount = GetCurrencyAmountMinMax(10, 15);
        }
    }

    /// <summary>
    /// Linear in steps, then multiplied by a factor drawn from 1 - REWARDS_RANDOMNESS to 1 +
    /// REWARDS_RANDOMNESS (0.75 to 1.25) and rounded to an int.
    /// </summary>
    private static int GetCurrencyAmountLinear(int minAmount, float stepAmount, float steps)
    {
        var expectedRewardAmount = minAmount + stepAmount * steps;

        var realRewardAmount = (Random.Range(1 - REWARDS_RANDOMNESS, 1 + REWARDS_RANDOMNESS)) * expectedRewardAmount;

        return Mathf.RoundToInt(realRewardAmount);
    }

    private static int GetCurrencyAmountMinMax(int min, int max)
    {
        return Random.Range(min, max);
    }

    private static void CreateXPReward(GangRewardBean bean, float powerLog)
    {
        bean.xpReward = true;

        // Always given: e.g. powerLog 6 expects 675 + 350 × 6 = 2775 XP before the spread.
        bean.xpRewardAmount = GetCurrencyAmountLinear(675, 350, powerLog);
    }

    private static void CreateTokensReward(GangRewardBean bean, float powerLog)
    {
        // The chance grows by 0.4% per powerLog step, e.g. 2.4% at powerLog 6, and at most one
        // token is given.
        var tokenProbability = powerLog * 0.004f;

        if(Random.value <= tokenProbability)
        {
            bean.tokensReward = true;

            bean.tokensRewardAmount = 1;
        }
    }

    /// <summary>
    /// The roll order matters, because each Create call overwrites its flag. After a legendary
    /// drop, a coin flip keeps or drops each rolled epic and rare reward, so a flag is never set
    /// with amount 0.
    /// </summary>
    private static void CreateCardsReward(GangRewardBean bean, float power)
    {
        // Each roll sets its own flag and amount; the thinning below changes only the epic and
        // rare flags, not their amounts, and GangPanel reads an amount only when its flag is set.
        var legendaryAmount = CreateLegendaryCards(bean, power);
        var epicAmount = CreateEpicCards(bean, power);
        var rareAmount = CreateRareCards(bean, power);

        if(legendaryAmount > 0)
        {
            bean.cardEpicReward = bean.cardEpicReward && Random.value <= 0.5f;
            bean.cardRareReward = bean.cardRareReward && Random.value <= 0.5f;
        }

        if(epicAmount > 0)
        {
            // After both a legendary and an epic drop, a rare reward survives two coin flips, a 1
            // in 4 chance.
            bean.cardRareReward = bean.cardRareReward && Random.value <= 0.5f;
        }
    }

    private static int CreateLegendaryCards(GangRewardBean bean, float power)
    {
        // Divides by the power of 12 level 3 legendaries (236196) and clamps to 0..1, so with its
        // single roll the chance per battle is at most 2.5%.
        var normalizedPower = Mathf.Clamp01(power / (12 * CARD_POWER_LEGENDARY_LVL_3));

        const float probability = 0.025f;
        float realProbability = probability * normalizedPower;

        int legendaryCount = 0;
        if (Random.value <= realProbability) legendaryCount++;

        bean.cardLegendaryReward = legendaryCount > 0;
        bean.cardLegendaryRewardAmount = legendaryCount;

        return legendaryCount;
    }

    private static int CreateEpicCards(GangRewardBean bean, float power)
    {
        // Here the cap is 20, not 1: power / 8748 times 0.025 gives a per-roll chance of up to 0.5
        // over three rolls, reached at 174960 power.
        var normalizedPower = Mathf.Clamp(power / (12 * CARD_POWER_EPIC_LVL_3), 0, 20);

        const float probability = 0.025f;
        float realProbability = probability * normalizedPower;

        int epicCount = 0;
        if (Random.value <= realProbability) epicCount++;
        if (Random.value <= realProbability) epicCount++;
        if (Random.value <= realProbability) epicCount++;

        bean.cardEpicReward = epicCount > 0;
        bean.cardEpicRewardAmount = epicCount;

        return epicCount;
    }

    private static int CreateRareCards(GangRewardBean bean, float power)
    {
        // Power / 324, capped at 20, gives up to 0.5 per roll over five rolls; e.g. power 81 gives
        // 0.25 × 0.025 = 0.625% per roll.
        var normalizedPower = Mathf.Clamp(power / (12 * CARD_POWER_RARE_LVL_3), 0, 20);

        const float probability = 0.025f;
        float realProbability = probability * normalizedPower;

        int rareCount = 0;
        if (Random.value <= realProbability) rareCount++;
        if (Random.value <= realProbability) rareCount++;
        if (Random.value <= realProbability) rareCount++;
        if (Random.value <= realProbability) rareCount++;
        if (Random.value <= realProbability) rareCount++;

        bean.cardRareReward = rareCount > 0;
        bean.cardRareRewardAmount = rareCount;

        return rareCount;
    }

    /// <summary>
    /// Flattens the player's tokens, in card and slot order, into one list, each rebuilt through
    /// TokenDefinition.FromData from its Type and Lvl, so FillTokens can walk them with one running
    /// counter.
    /// </summary>
    public class TokenIndexer
    {
        public TokenIndexer(List<CardDefinition> cards)
        {
            tokens = CreateTokenList(cards);
        }

        private List<TokenDefinition> CreateTokenList(List<CardDefinition> cards)
        {
            var list = new List<TokenDefinition>();

            foreach(var card in cards)
            {
                foreach(var token in card.TokenDefinitions)
                {
                    list.Add(TokenDefinition.FromData(token.Type, token.Lvl));
                }
            }

            return list;
        }

        public int Count
        {
            get { return tokens.Count; }
        }

        public TokenDefinition this[int i]
        {
            get{ return tokens[i]; }
            set{ tokens[i] = value; }
        }

        private List<TokenDefinition> tokens;
    }

    /// <summary>
    /// Each reward is a flag plus an amount; the amount counts only when its flag is set, since
    /// GangPanel.FillRewards reads it only then.
    /// </summary>
    public class GangRewardBean
    {
        public bool goldReward;
        public int goldRewardAmount;

        public bool dustReward;
        public int dustRewardAmount;

        public bool gemsReward;
        public int gemsRewardAmount;

        public bool xpReward;
        public int xpRewardAmount;

        public bool tokensReward;
        public int tokensRewardAmount;

        public bool cardRareReward;
        public int cardRareRewardAmount;

        public bool cardEpicReward;
        public int cardEpicRewardAmount;

        public bool cardLegendaryReward;
        public int cardLegendaryRewardAmount;
    }
}
