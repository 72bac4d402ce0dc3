/*
 * Uses the same targeting as Ability_Hit, but stores a float and hands it, with the owning card,
 * to HitPerc on each chosen card. The factories fix the reach: the owner's target, a random or the
 * weakest opposing card, or every opposing card. A card the observer does not return is skipped.
 */
using UnityEngine;

public class Ability_HitPerc : AbstractCardAbility
{
	/// <summary>
	/// Float passed unchanged to BattleCard.HitPerc; how it becomes damage is decided in that
	/// method.
	/// </summary>
	private float percAmount;

	private ABILITY_AOF aof;

	private Ability_HitPerc()
	{
	}

	public static Ability_HitPerc Target(BattleCard card, float amount)
	{
		return new Ability_HitPerc
		{
			Card = card,
			percAmount = amount,
			aof = ABILITY_AOF.TARGET
		};
	}

	public static Ability_HitPerc Random(BattleCard card, float amount)
	{
		return new Ability_HitPerc
		{
			Card = card,
			percAmount = amount,
			aof = ABILITY_AOF.RANDOM
		};
	}

	public static Ability_HitPerc Weakest(BattleCard card, float amount)
	{
		return new Ability_HitPerc
		{
			Card = card,
			percAmount = amount,
			aof = ABILITY_AOF.WEAKEST
		};
	}

	public static Ability_HitPerc All(BattleCard card, float amount)
	{
		return new Ability_HitPerc
		{
			Card = card,
			percAmount = amount,
			aof = ABILITY_AOF.ALL
		};
	}

	public override void ApplyAbility()
	{
		// An owner on any side other than Hero targets Hero, and a Hero owner targets Enemy.
		PLAYER_SIDE enemy = ((Card.Slot.side != PLAYER_SIDE.Hero) ? PLAYER_SIDE.Hero : PLAYER_SIDE.Enemy);
		switch (aof)
		{
		case ABILITY_AOF.TARGET:
		{
			BattleCard targetCard = BattleManager.Instance.battleDirector.battleObserver.GetTargetCard(Card);
			if (targetCard != null)
			{
				PerformHit(targetCard, percAmount);
			}
			break;
		}
		case ABILITY_AOF.RANDOM:
		{
			BattleCard randomBattleCard = BattleManager.Instance.battleDirector.battleObserver.GetRandomBattleCard(enemy);
			if (randomBattleCard != null)
			{
				PerformHit(randomBattleCard, percAmount);
			}
			break;
		}
		case ABILITY_AOF.WEAKEST:
		{
			BattleCard weakestBattleCard = BattleManager.Instance.battleDirector.battleObserver.GetWeakestBattleCard(enemy);
			if (weakestBattleCard != null)
			{
				PerformHit(weakestBattleCard, percAmount);
			}
			break;
		}
		case ABILITY_AOF.ALL:
		{
			// Iterates the array as the observer returns it; an empty array means no hit and no
			// sound.
			BattleCard[] allBattleCards = BattleManager.Instance.battleDirector.battleObserver.GetAllBattleCards(enemy);
			for (int i = 0; i < allBattleCards.Length; i++)
			{
				PerformHit(allBattleCards[i], percAmount);
			}
			break;
		}
		default:
			UnityEngine.Debug.Log("Unknown ABILITY_AOF: " + aof);
			break;
		}
	}

	private void PerformHit(BattleCard targetCard, float amount)
	{
		AudioMaster.Instance.PlayAbility_Hit();
		targetCard.HitPerc(Card, amount);
	}
}
