using UnityEngine;

/// <summary>
/// The arena's season rewards by leaderboard rank: rewardRanks holds the last rank of each tier
/// (ascending), rewardGems and rewardGold the tier's rewards. Ranks past arenaRewardMaxRank get nothing.
/// </summary>
public class ArenaScreen : MonoBehaviour
{
    public int arenaRewardMaxRank;
    public int[] rewardRanks;
    public int[] rewardGems;
    public int[] rewardGold;

    public int GetRankRewardGems(int rank)
    {
        return GetTierReward(rank, rewardGems);
    }

    public int GetRankRewardGold(int rank)
    {
        return GetTierReward(rank, rewardGold);
    }

    private int GetTierReward(int rank, int[] rewards)
    {
        if (rank < 1 || rank > arenaRewardMaxRank)
        {
            return 0;
        }
        for (int i = 0; i < rewardRanks.Length; i++)
        {
            if (rank <= rewardRanks[i])
            {
                return rewards[i];
            }
        }
        return 0;
    }
}
