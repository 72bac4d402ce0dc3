/*
 * Heals cards on the owner's own side. The factory chosen fixes the reach: the owning card, one
 * random card of its side, or every card of its side. ApplyAbility heals each chosen card by the
 * same amount, plays a sound and shows a pooled "+amount" icon at the card's position.
 */
using UnityEngine;

public class Ability_Heal : AbstractCardAbility
{
	private int amount;

	private ABILITY_AOF aof;

	/// <summary>
	/// Pool that PerformHealOnCard takes the floating heal icon from.
	/// </summary>
	private int iconPoolID = 3;

	private Ability_Heal()
	{
	}

	public static Ability_Heal Self(BattleCard card, int amount)
	{
		Ability_Heal ability_Heal = new Ability_Heal();
		ability_Heal.Card = card;
		ability_Heal.amount = amount;
		ability_Heal.aof = ABILITY_AOF.SELF;
		return ability_Heal;
	}

	public static Ability_Heal Random(BattleCard card, int amount)
	{
		return new Ability_Heal
		{
			Card = card,
			amount = amount,
			aof = ABILITY_AOF.RANDOM
		};
	}

	public static Ability_Heal All(BattleCard card, int amount)
	{
		return new Ability_Heal
		{
			Card = card,
			amount = amount,
			aof = ABILITY_AOF.ALL
		};
	}

	public override void ApplyAbility()
	{
		switch (aof)
		{
		case ABILITY_AOF.SELF:
			PerformHealOnCard(Card, amount);
			break;
		case ABILITY_AOF.RANDOM:
		{
			// If the side has no card to pick, nothing is healed and no sound or icon appears.
			BattleCard randomBattleCard = BattleManager.Instance.battleDirector.battleObserver.GetRandomBattleCard(Card.Slot.side);
			if (randomBattleCard != null)
			{
				PerformHealOnCard(randomBattleCard, amount);
			}
			break;
		}
		case ABILITY_AOF.ALL:
		{
			BattleCard[] allBattleCards = BattleManager.Instance.battleDirector.battleObserver.GetAllBattleCards(Card.Slot.side);
			for (int i = 0; i < allBattleCards.Length; i++)
			{
				PerformHealOnCard(allBattleCards[i], amount);
			}
			break;
		}
		default:
			UnityEngine.Debug.Log("Unknown ABILITY_AOF: " + aof);
			break;
		}
	}

	/// <summary>
	/// Called once for each healed card, so the ALL reach plays the sound and spawns an icon for
	/// every card; with amount 4 the icon reads "+4".
	/// </summary>
	private void PerformHealOnCard(BattleCard card, int amount)
	{
		AudioMaster.Instance.PlayAbility_Heal();
		card.Heal(amount);
		AbilityIcon abilityIcon = FastPoolManager.GetPool(iconPoolID).FastInstantiate<AbilityIcon>(BattleManager.Instance.UI.abilityIconParent);
		abilityIcon.transform.position = card.transform.position;
		abilityIcon.Show("+" + amount);
	}
}
