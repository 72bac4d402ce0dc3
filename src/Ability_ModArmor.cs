/*
 * Raises or lowers armor as a card's ability. Add factories store a positive amount and reach the
 * owner's own side (itself, a random card, or all of them). Sub factories store the negated amount
 * and reach the owner's target or the opposing side. ApplyAbility picks the cards through the
 * battle observer, and PerformArmorModification reads the sign of the stored amount to choose
 * between AddArmor and SubArmor, the matching sound, and the icon pool.
 */
using UnityEngine;

public class Ability_ModArmor : AbstractCardAbility
{
	private int amount;

	/// <summary>
	/// Only the RANDOM and ALL reaches read this to choose between the owner's side and the
	/// opposing side; SELF and TARGET ignore it.
	/// </summary>
	private bool affectsMySide;

	private ABILITY_AOF aof;

	private int iconAddPoolID = 8;

	private int iconSubPoolID = 9;

	private Ability_ModArmor()
	{
	}

	public static Ability_ModArmor AddSelf(BattleCard card, int amount)
	{
		Ability_ModArmor ability_ModArmor = new Ability_ModArmor();
		ability_ModArmor.Card = card;
		ability_ModArmor.amount = amount;
		ability_ModArmor.affectsMySide = true;
		ability_ModArmor.aof = ABILITY_AOF.SELF;
		return ability_ModArmor;
	}

	public static Ability_ModArmor AddRandom(BattleCard card, int amount)
	{
		return new Ability_ModArmor
		{
			Card = card,
			amount = amount,
			affectsMySide = true,
			aof = ABILITY_AOF.RANDOM
		};
	}

	public static Ability_ModArmor AddAll(BattleCard card, int amount)
	{
		return new Ability_ModArmor
		{
			Card = card,
			amount = amount,
			affectsMySide = true,
			aof = ABILITY_AOF.ALL
		};
	}

	public static Ability_ModArmor SubTarget(BattleCard card, int amount)
	{
		Ability_ModArmor ability_ModArmor = new Ability_ModArmor();
		ability_ModArmor.Card = card;
		// Stored as a negative number so PerformArmorModification takes the subtract branch; for
		// example 3 is kept as -3.
		ability_ModArmor.amount = -amount;
		ability_ModArmor.affectsMySide = false;
		ability_ModArmor.aof = ABILITY_AOF.TARGET;
		return ability_ModArmor;
	}

	public static Ability_ModArmor SubRandom(BattleCard card, int amount)
	{
		Ability_ModArmor ability_ModArmor = new Ability_ModArmor();
		ability_ModArmor.Card = card;
		ability_ModArmor.amount = -amount;
		ability_ModArmor.affectsMySide = false;
		ability_ModArmor.aof = ABILITY_AOF.RANDOM;
		return ability_ModArmor;
	}

	public static Ability_ModArmor SubAll(BattleCard card, int amount)
	{
		Ability_ModArmor ability_ModArmor = new Ability_ModArmor();
		ability_ModArmor.Card = card;
		ability_ModArmor.amount = -amount;
		ability_ModArmor.affectsMySide = false;
		ability_ModArmor.aof = ABILITY_AOF.ALL;
		return ability_ModArmor;
	}

	public override void ApplyAbility()
	{
		PLAYER_SIDE enemy = ((Card.Slot.side == PLAYER_SIDE.Hero) ? PLAYER_SIDE.Enemy : PLAYER_SIDE.Hero);
		switch (aof)
		{
		case ABILITY_AOF.SELF:
			PerformArmorModification(Card, amount);
			break;
		case ABILITY_AOF.TARGET:
		{
			BattleCard targetCard = BattleManager.Instance.battleDirector.battleObserver.GetTargetCard(Card);
			if (targetCard != null)
			{
				PerformArmorModification(targetCard, amount);
			}
			break;
		}
		case ABILITY_AOF.RANDOM:
		{
			// An add ability picks from the owner's side, and a sub ability picks from the
			// opposing side.
			PLAYER_SIDE affectedSide = ((!affectsMySide) ? enemy : Card.Slot.side);
			BattleCard randomBattleCard = BattleManager.Instance.battleDirector.battleObserver.GetRandomBattleCard(affectedSide);
			if (randomBattleCard != null)
			{
				PerformArmorModification(randomBattleCard, amount);
			}
			break;
		}
		case ABILITY_AOF.ALL:
		{
			PLAYER_SIDE affectedSide = ((!affectsMySide) ? enemy : Card.Slot.side);
			BattleCard[] allBattleCards = BattleManager.Instance.battleDirector.battleObserver.GetAllBattleCards(affectedSide);
			for (int i = 0; i < allBattleCards.Length; i++)
			{
				PerformArmorModification(allBattleCards[i], amount);
			}
			break;
		}
		default:
			UnityEngine.Debug.Log("Unknown ABILITY_AOF: " + aof);
			break;
		}
	}

	private void PerformArmorModification(BattleCard targetCard, int amount)
	{
		string text = string.Empty;
		int iconPoolID = 0;
		// A zero amount falls into the add branch and shows "+0".
		if (amount < 0)
		{
			AudioMaster.Instance.PlayAbility_SubArmor();
			// Negated back, so SubArmor receives the positive size: -3 becomes 3.
			targetCard.SubArmor(-amount);
			text = string.Empty;
			iconPoolID = iconSubPoolID;
		}
		else
		{
			AudioMaster.Instance.PlayAbility_AddArmor();
			targetCard.AddArmor(amount);
			text = "+";
			iconPoolID = iconAddPoolID;
		}
		AbilityIcon abilityIcon = FastPoolManager.GetPool(iconPoolID).FastInstantiate<AbilityIcon>(BattleManager.Instance.UI.abilityIconParent);
		abilityIcon.transform.position = targetCard.transform.position;
		// No prefix is added for a cut because the negative number already prints its minus sign:
		// -3 shows "-3", while 3 shows "+3".
		abilityIcon.Show(text + amount);
	}
}
