/*
 * Raises or lowers a card's damage value as an ability, in the same way as the armor ability. Add
 * factories keep the amount positive and reach the owner itself, a random card of its side, or all
 * of them. Sub factories negate the amount and reach the owner's target, a random opposing card,
 * or all opposing cards. PerformDmgModification turns the sign into a call to AddDMG or SubDMG,
 * the matching sound and icon pool, and a floating label.
 */
using Google2u;
using UnityEngine;

public class Ability_ModDmg : AbstractCardAbility
{
	private int amount;

	/// <summary>
	/// Read only by the RANDOM and ALL reaches to pick a side; it is true for Add factories and
	/// false for Sub ones.
	/// </summary>
	private bool affectsMySide;

	private ABILITY_AOF aof;

	/// <summary>
	/// Icon pool IDs for raised and lowered damage; PerformDmgModification chooses between them by
	/// the sign of the amount.
	/// </summary>
	private int iconAddPoolID = 5;

	private int iconSubPoolID = 4;

	private Ability_ModDmg()
	{
	}

	public static Ability_ModDmg AddSelf(BattleCard card, int amount)
	{
		Ability_ModDmg ability_ModDmg = new Ability_ModDmg();
		ability_ModDmg.Card = card;
		ability_ModDmg.amount = amount;
		ability_ModDmg.affectsMySide = true;
		ability_ModDmg.aof = ABILITY_AOF.SELF;
		return ability_ModDmg;
	}

	public static Ability_ModDmg AddRandom(BattleCard card, int amount)
	{
		return new Ability_ModDmg
		{
			Card = card,
			amount = amount,
			affectsMySide = true,
			aof = ABILITY_AOF.RANDOM
		};
	}

	public static Ability_ModDmg AddAll(BattleCard card, int amount)
	{
		return new Ability_ModDmg
		{
			Card = card,
			amount = amount,
			affectsMySide = true,
			aof = ABILITY_AOF.ALL
		};
	}

	public static Ability_ModDmg SubTarget(BattleCard card, int amount)
	{
		Ability_ModDmg ability_ModDmg = new Ability_ModDmg();
		ability_ModDmg.Card = card;
		// Negated here, because the sign is what later marks this ability as a reduction.
		ability_ModDmg.amount = -amount;
		ability_ModDmg.affectsMySide = false;
		ability_ModDmg.aof = ABILITY_AOF.TARGET;
		return ability_ModDmg;
	}

	public static Ability_ModDmg SubRandom(BattleCard card, int amount)
	{
		Ability_ModDmg ability_ModDmg = new Ability_ModDmg();
		ability_ModDmg.Card = card;
		ability_ModDmg.amount = -amount;
		ability_ModDmg.affectsMySide = false;
		ability_ModDmg.aof = ABILITY_AOF.RANDOM;
		return ability_ModDmg;
	}

	public static Ability_ModDmg SubAll(BattleCard card, int amount)
	{
		Ability_ModDmg ability_ModDmg = new Ability_ModDmg();
		ability_ModDmg.Card = card;
		ability_ModDmg.amount = -amount;
		ability_ModDmg.affectsMySide = false;
		ability_ModDmg.aof = ABILITY_AOF.ALL;
		return ability_ModDmg;
	}

	public override void ApplyAbility()
	{
		// Opposing side of the owner, used when affectsMySide is false.
		PLAYER_SIDE enemy = ((Card.Slot.side == PLAYER_SIDE.Hero) ? PLAYER_SIDE.Enemy : PLAYER_SIDE.Hero);
		switch (aof)
		{
		case ABILITY_AOF.SELF:
			PerformDmgModification(Card, amount);
			break;
		case ABILITY_AOF.TARGET:
		{
			// A Sub TARGET ability affects whatever card the observer reports as the owner's
			// target; if there is none, nothing changes.
			BattleCard targetCard = BattleManager.Instance.battleDirector.battleObserver.GetTargetCard(Card);
			if (targetCard != null)
			{
				PerformDmgModification(targetCard, amount);
			}
			break;
		}
		case ABILITY_AOF.RANDOM:
		{
			PLAYER_SIDE affectedSide = ((!affectsMySide) ? enemy : Card.Slot.side);
			BattleCard randomBattleCard = BattleManager.Instance.battleDirector.battleObserver.GetRandomBattleCard(affectedSide);
			if (randomBattleCard != null)
			{
				PerformDmgModification(randomBattleCard, amount);
			}
			break;
		}
		case ABILITY_AOF.ALL:
		{
			PLAYER_SIDE affectedSide = ((!affectsMySide) ? enemy : Card.Slot.side);
			BattleCard[] allBattleCards = BattleManager.Instance.battleDirector.battleObserver.GetAllBattleCards(affectedSide);
			for (int i = 0; i < allBattleCards.Length; i++)
			{
				PerformDmgModification(allBattleCards[i], amount);
			}
			break;
		}
		default:
			UnityEngine.Debug.Log("Unknown ABILITY_AOF: " + aof);
			break;
		}
	}

	private void PerformDmgModification(BattleCard targetCard, int amount)
	{
		int iconPoolID = 0;
		string text = string.Empty;
		if (amount < 0)
		{
			AudioMaster.Instance.PlayAbility_SubDmg();
			// SubDMG receives the positive size: an amount of -2 becomes 2.
			targetCard.SubDMG(-amount);
			text = string.Empty;
			iconPoolID = iconSubPoolID;
		}
		else
		{
			AudioMaster.Instance.PlayAbility_AddDmg();
			targetCard.AddDMG(amount);
			text = "+";
			iconPoolID = iconAddPoolID;
		}
		AbilityIcon abilityIcon = FastPoolManager.GetPool(iconPoolID).FastInstantiate<AbilityIcon>(BattleManager.Instance.UI.abilityIconParent);
		abilityIcon.transform.position = targetCard.transform.position;
		// The label reads "+2" for an increase and "-2" for a decrease, because the negative value
		// carries its own sign.
		abilityIcon.Show(text + amount);
	}
}
