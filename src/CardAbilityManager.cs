/*
 * Tracks one card's ability: its cooldown, whether the player has activated it, and the list of
 * ability objects built from the card's data row. Each turn, NextTurn counts the cooldown down.
 * ActivateAbility arms the ability once the cooldown reaches zero, ApplyAbility runs every ability
 * in order, and the NextTurn after that restarts the cooldown. Every change to the cooldown or to
 * activation goes through a property setter that calls Refresh to update the card's ability UI.
 */
using System.Collections.Generic;
using Google2u;

public class CardAbilityManager
{
	private BattleCard card;

	private List<AbstractCardAbility> abilities = new List<AbstractCardAbility>();

	private int initCooldown;

	private int cooldown;

	private bool activated;

	/// <summary>
	/// Set by ApplyAbility so that the next NextTurn knows to restart the cooldown and clear
	/// activation.
	/// </summary>
	private bool currentlyApplied;

	private CardAbilityManager()
	{
	}

	public int InitCooldown
	{
		get
		{
			return initCooldown;
		}
		private set
		{
			initCooldown = value;
			Refresh();
		}
	}

	public int Cooldown
	{
		get
		{
			return cooldown;
		}
		private set
		{
			cooldown = value;
			Refresh();
		}
	}

	public bool Activated
	{
		get
		{
			return activated;
		}
		private set
		{
			if (activated != value)
			{
				activated = value;
				Refresh();
			}
		}
	}

	public static CardAbilityManager FromDataRow(BattleCard card, CardsRow DataRow)
	{
		CardAbilityManager cardAbilityManager = new CardAbilityManager();
		cardAbilityManager.card = card;
		// card must be set before this line, because each setter calls Refresh, which reads
		// card.UI.
		cardAbilityManager.InitCooldown = DataRow._Ability_Cooldown;
		cardAbilityManager.Cooldown = cardAbilityManager.InitCooldown;
		cardAbilityManager.Activated = false;
		// A negative cooldown in the data marks a card with no ability: no abilities are created,
		// and Refresh hides the ability UI.
		if (cardAbilityManager.InitCooldown >= 0)
		{
			cardAbilityManager.CreateAbilities(DataRow);
		}
		return cardAbilityManager;
	}

	private void CreateAbilities(CardsRow DataRow)
	{
		// Abilities are added in this fixed order, which is also the order in which ApplyAbility
		// runs them; only positive columns create an ability.
		abilities.Clear();
		if (DataRow._Ability_HealSelf > 0)
		{
			abilities.Add(Ability_Heal.Self(card, DataRow._Ability_HealSelf));
		}
		if (DataRow._Ability_HealRnd > 0)
		{
			abilities.Add(Ability_Heal.Random(card, DataRow._Ability_HealRnd));
		}
		if (DataRow._Ability_HealAll > 0)
		{
			abilities.Add(Ability_Heal.All(card, DataRow._Ability_HealAll));
		}
		if (DataRow._Ability_HitTarget > 0)
		{
			abilities.Add(Ability_Hit.Target(card, DataRow._Ability_HitTarget));
		}
		if (DataRow._Ability_HitRnd > 0)
		{
			abilities.Add(Ability_Hit.Random(card, DataRow._Ability_HitRnd));
		}
		if (DataRow._Ability_HitWeakest > 0)
		{
			abilities.Add(Ability_Hit.Weakest(card, DataRow._Ability_HitWeakest));
		}
		if (DataRow._Ability_HitAll > 0)
		{
			abilities.Add(Ability_Hit.All(card, DataRow._Ability_HitAll));
		}
		if (DataRow._Ability_AddDmgSelf > 0)
		{
			abilities.Add(Ability_ModDmg.AddSelf(card, DataRow._Ability_AddDmgSelf));
		}
		if (DataRow._Ability_AddDmgRnd > 0)
		{
			abilities.Add(Ability_ModDmg.AddRandom(card, DataRow._Ability_AddDmgRnd));
		}
		if (DataRow._Ability_AddDmgAll > 0)
		{
			abilities.Add(Ability_ModDmg.AddAll(card, DataRow._Ability_AddDmgAll));
		}
		if (DataRow._Ability_SubDmgTarget > 0)
		{
			abilities.Add(Ability_ModDmg.SubTarget(card, DataRow._Ability_SubDmgTarget));
		}
		if (DataRow._Ability_SubDmgRnd > 0)
		{
			abilities.Add(Ability_ModDmg.SubRandom(card, DataRow._Ability_SubDmgRnd));
		}
		if (DataRow._Ability_SubDmgAll > 0)
		{
			abilities.Add(Ability_ModDmg.SubAll(card, DataRow._Ability_SubDmgAll));
		}
		if (DataRow._Ability_AddArmorSelf > 0)
		{
			abilities.Add(Ability_ModArmor.AddSelf(card, DataRow._Ability_AddArmorSelf));
		}
		if (DataRow._Ability_AddArmorRnd > 0)
		{
			abilities.Add(Ability_ModArmor.AddRandom(card, DataRow._Ability_AddArmorRnd));
		}
		if (DataRow._Ability_AddArmorAll > 0)
		{
			abilities.Add(Ability_ModArmor.AddAll(card, DataRow._Ability_AddArmorAll));
		}
		if (DataRow._Ability_HitPercTarget > 0f)
		{
			abilities.Add(Ability_HitPerc.Target(card, DataRow._Ability_HitPercTarget));
		}
	}

	/// <summary>
	/// Example with InitCooldown 2: the cooldown goes 2, 1, 0 over two turns. After the ability is
	/// applied, the next call leaves the 0 as it is, then resets it to 2 and clears activation.
	/// </summary>
	public void NextTurn()
	{
		if (Cooldown > 0)
		{
			Cooldown--;
		}
		if (currentlyApplied)
		{
			Cooldown = InitCooldown;
			Activated = false;
			currentlyApplied = false;
		}
	}

	public void ActivateAbility()
	{
		if (Cooldown <= 0)
		{
			Activated = true;
		}
	}

	public bool IsAbilityApplicable()
	{
		// Returns false for a card whose data row produced no abilities, even when it is
		// activated.
		return Activated && abilities.Count > 0;
	}

	public void ApplyAbility()
	{
		if (!Activated)
		{
			return;
		}
		foreach (AbstractCardAbility ability in abilities)
		{
			ability.ApplyAbility();
		}
		currentlyApplied = true;
	}

	private void Refresh()
	{
		if (InitCooldown >= 0)
		{
			card.UI.ShowAbility(true);
			card.UI.SetAbilityCooldown(Cooldown);
			card.UI.SetAbilityActivated(Activated);
			// The activate control is usable only while the ability is not yet activated and the
			// cooldown has reached zero.
			card.UI.SetAbilityInteractable(!Activated && Cooldown <= 0);
		}
		else
		{
			card.UI.ShowAbility(false);
		}
	}
}
