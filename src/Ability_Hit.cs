/*
 * Deals a fixed amount of damage for a card's ability. The factory fixes the reach: the owner's
 * current target, a random or the weakest card of the opposing side, or every card there.
 * ApplyAbility resolves the targets through the battle observer, and PerformHit passes each one to
 * GotHit together with the owning card.
 */
using UnityEngine;

public class Ability_Hit : AbstractCardAbility
{
	private int amount;

	private ABILITY_AOF aof;

	private Ability_Hit()
	{
	}

	public static Ability_Hit Target(BattleCard card, int amount)
	{
		return new Ability_Hit
		{
			Card = card,
			amount = amount,
			aof = ABILITY_AOF.TARGET
		};
	}

	public static Ability_Hit Random(BattleCard card, int amount)
	{
		return new Ability_Hit
		{
			Card = card,
			amount = amount,
			aof = ABILITY_AOF.RANDOM
		};
	}

	public static Ability_Hit Weakest(BattleCard card, int amount)
	{
		return new Ability_Hit
		{
			Card = card,
			amount = amount,
			aof = ABILITY_AOF.WEAKEST
		};
	}

	public static Ability_Hit All(BattleCard card, int amount)
	{
		return new Ability_Hit
		{
			Card = card,
			amount = amount,
			aof = ABILITY_AOF.ALL
		};
	}

	public override void ApplyAbility()
	{
		// The opposing side of the owner: any side other than Hero is attacked by Hero, and Hero is
		// attacked by Enemy.
		PLAYER_SIDE enemy = ((Card.Slot.side != PLAYER_SIDE.Hero) ? PLAYER_SIDE.Hero : PLAYER_SIDE.Enemy);
		switch (aof)
		{
		case ABILITY_AOF.TARGET:
		{
			// TARGET asks the observer for the owner's target and does not use the opposing side
			// computed above.
			BattleCard targetCard = BattleManager.Instance.battleDirector.battleObserver.GetTargetCard(Card);
			if (targetCard != null)
			{
				PerformHit(targetCard, amount);
			}
			break;
		}
		case ABILITY_AOF.RANDOM:
		{
			BattleCard randomBattleCard = BattleManager.Instance.battleDirector.battleObserver.GetRandomBattleCard(enemy);
			if (randomBattleCard != null)
			{
				PerformHit(randomBattleCard, amount);
			}
			break;
		}
		case ABILITY_AOF.WEAKEST:
		{
			// A null result, such as an empty opposing side, skips the hit without a sound.
			BattleCard weakestBattleCard = BattleManager.Instance.battleDirector.battleObserver.GetWeakestBattleCard(enemy);
			if (weakestBattleCard != null)
			{
				PerformHit(weakestBattleCard, amount);
			}
			break;
		}
		case ABILITY_AOF.ALL:
		{
			BattleCard[] allBattleCards = BattleManager.Instance.battleDirector.battleObserver.GetAllBattleCards(enemy);
			for (int i = 0; i < allBattleCards.Length; i++)
			{
				PerformHit(allBattleCards[i], amount);
			}
			break;
		}
		default:
			UnityEngine.Debug.Log("Unknown ABILITY_AOF: " + aof);
			break;
		}
	}

	/// <summary>
	/// Plays the hit sound, then passes the owning card along with the amount to the target's
	/// GotHit.
	/// </summary>
	private void PerformHit(BattleCard targetCard, int amount)
	{
		AudioMaster.Instance.PlayAbility_Hit();
		targetCard.GotHit(Card, amount);
	}
}
