/*
 * Base for components that set up a battle. A subclass implements PrepareBattle, and the
 * subclasses shown pass card lists to FillPlayerSlots and FillEnemySlots. Those methods build
 * battle cards through CardFactory and place them in the slot arrays held by BattleManager's UI.
 * ClearBattle empties every player and enemy slot, battle and backup alike, and hands the cards to
 * CardFactory for destruction.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class AbstractBattlePreparer : MonoBehaviour
{
	public abstract void PrepareBattle();

	/// <summary>
	/// Places cards in list order: the first four go to battle slots 0 to 3, the next four go to
	/// backup slots 0 to 3, and anything past the eighth card is ignored. With six cards, all four
	/// battle slots and backup slots 0 and 1 are filled; slots beyond the list's length keep
	/// whatever they held and are not cleared.
	/// </summary>
	protected void FillPlayerSlots(List<CardDefinition> cards)
	{
		if (cards.Count >= 1)
		{
			BattleManager.Instance.UI.playerBattleSlots[0].BattleCard = CardFactory.Instance.CreateBattleCard(cards[0]);
		}
		if (cards.Count >= 2)
		{
			BattleManager.Instance.UI.playerBattleSlots[1].BattleCard = CardFactory.Instance.CreateBattleCard(cards[1]);
		}
		if (cards.Count >= 3)
		{
			BattleManager.Instance.UI.playerBattleSlots[2].BattleCard = CardFactory.Instance.CreateBattleCard(cards[2]);
		}
		if (cards.Count >= 4)
		{
			BattleManager.Instance.UI.playerBattleSlots[3].BattleCard = CardFactory.Instance.CreateBattleCard(cards[3]);
		}
		if (cards.Count >= 5)
		{
			BattleManager.Instance.UI.playerBackupSlots[0].BattleCard = CardFactory.Instance.CreateBattleCard(cards[4]);
		}
		if (cards.Count >= 6)
		{
			BattleManager.Instance.UI.playerBackupSlots[1].BattleCard = CardFactory.Instance.CreateBattleCard(cards[5]);
		}
		if (cards.Count >= 7)
		{
			BattleManager.Instance.UI.playerBackupSlots[2].BattleCard = CardFactory.Instance.CreateBattleCard(cards[6]);
		}
		if (cards.Count >= 8)
		{
			BattleManager.Instance.UI.playerBackupSlots[3].BattleCard = CardFactory.Instance.CreateBattleCard(cards[7]);
		}
	}

	/// <summary>
	/// Uses the same layout as FillPlayerSlots, applied to the enemy's battle and backup slots.
	/// </summary>
	protected void FillEnemySlots(List<CardDefinition> cards)
	{
		if (cards.Count >= 1)
		{
			BattleManager.Instance.UI.enemyBattleSlots[0].BattleCard = CardFactory.Instance.CreateBattleCard(cards[0]);
		}
		if (cards.Count >= 2)
		{
			BattleManager.Instance.UI.enemyBattleSlots[1].BattleCard = CardFactory.Instance.CreateBattleCard(cards[1]);
		}
		if (cards.Count >= 3)
		{
			BattleManager.Instance.UI.enemyBattleSlots[2].BattleCard = CardFactory.Instance.CreateBattleCard(cards[2]);
		}
		if (cards.Count >= 4)
		{
			BattleManager.Instance.UI.enemyBattleSlots[3].BattleCard = CardFactory.Instance.CreateBattleCard(cards[3]);
		}
		if (cards.Count >= 5)
		{
			BattleManager.Instance.UI.enemyBackupSlots[0].BattleCard = CardFactory.Instance.CreateBattleCard(cards[4]);
		}
		if (cards.Count >= 6)
		{
			BattleManager.Instance.UI.enemyBackupSlots[1].BattleCard = CardFactory.Instance.CreateBattleCard(cards[5]);
		}
		if (cards.Count >= 7)
		{
			BattleManager.Instance.UI.enemyBackupSlots[2].BattleCard = CardFactory.Instance.CreateBattleCard(cards[6]);
		}
		if (cards.Count >= 8)
		{
			BattleManager.Instance.UI.enemyBackupSlots[3].BattleCard = CardFactory.Instance.CreateBattleCard(cards[7]);
		}
	}

	/// <summary>
	/// Only occupied slots are touched, so this can run on a partly filled board.
	/// </summary>
	public void ClearBattle()
	{
		// Each of the four slot arrays is walked in turn with the same steps: take the card, clear
		// the slot, destroy the card.
		foreach (BattleCardSlot battleCardSlot in BattleManager.Instance.UI.playerBattleSlots)
		{
			if (battleCardSlot.BattleCard != null)
			{
				BattleCard battleCard = battleCardSlot.BattleCard;
				// The slot is emptied before the card goes to DestroyBattleCard, so the slot no
				// longer holds the card being destroyed.
				battleCardSlot.BattleCard = null;
				CardFactory.Instance.DestroyBattleCard(battleCard.gameObject);
			}
		}
		foreach (BackupCardSlot backupCardSlot in BattleManager.Instance.UI.playerBackupSlots)
		{
			if (backupCardSlot.BattleCard != null)
			{
				BattleCard battleCard = backupCardSlot.BattleCard;
				backupCardSlot.BattleCard = null;
				CardFactory.Instance.DestroyBattleCard(battleCard.gameObject);
			}
		}
		foreach (BattleCardSlot battleCardSlot in BattleManager.Instance.UI.enemyBattleSlots)
		{
			if (battleCardSlot.BattleCard != null)
			{
				BattleCard battleCard = battleCardSlot.BattleCard;
				battleCardSlot.BattleCard = null;
				CardFactory.Instance.DestroyBattleCard(battleCard.gameObject);
			}
		}
		foreach (BackupCardSlot backupCardSlot in BattleManager.Instance.UI.enemyBackupSlots)
		{
			if (backupCardSlot.BattleCard != null)
			{
				BattleCard battleCard = backupCardSlot.BattleCard;
				backupCardSlot.BattleCard = null;
				CardFactory.Instance.DestroyBattleCard(battleCard.gameObject);
			}
		}
	}
}
