using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Queries over the battle and backup slots of both sides (BattleManager's UI).
/// </summary>
public class BattleObserver
{
    /// <summary>
    /// The card an attacker of one side aims at: among the other side's battle cards (only the
    /// taunting ones while there are any, unless ignoresTaunt), the one nearest to the attacker's
    /// slot, the lower slot first. Null when the other side has no battle card.
    /// </summary>
    public BattleCard GetTargetCard(BattleCard attacker, bool ignoresTaunt = false)
    {
        BattleCard[] cards = GetAllBattleCards(Opponent(attacker.Slot.side));
        bool taunted = false;
        if (!ignoresTaunt)
        {
            foreach (BattleCard card in cards)
            {
                taunted |= card.Taunt;
            }
        }

        BattleCard target = null;
        int bestDistance = int.MaxValue;
        foreach (BattleCard card in cards)
        {
            int distance = System.Math.Abs(card.Slot.slotIndex - attacker.Slot.slotIndex);
            if ((!taunted || card.Taunt) && distance < bestDistance)
            {
                target = card;
                bestDistance = distance;
            }
        }
        return target;
    }

    /// <summary>
    /// Every battle card of the attacker's opponent.
    /// </summary>
    public List<BattleCard> GetTargetCards_All(BattleCard attacker)
    {
        return new List<BattleCard>(GetAllBattleCards(Opponent(attacker.Slot.side)));
    }

    /// <summary>
    /// The attacker's target and the battle cards in the slots beside it.
    /// </summary>
    public List<BattleCard> GetTargetCards_Neighbours(BattleCard attacker)
    {
        List<BattleCard> targets = new List<BattleCard>();
        BattleCard target = GetTargetCard(attacker, attacker.IgnoresTaunt);
        if (target == null)
        {
            return targets;
        }
        foreach (BattleCard card in GetAllBattleCards(target.Slot.side))
        {
            if (System.Math.Abs(card.Slot.slotIndex - target.Slot.slotIndex) <= 1)
            {
                targets.Add(card);
            }
        }
        return targets;
    }

    public BattleCard GetRandomBattleCard(PLAYER_SIDE side)
    {
        BattleCard[] cards = GetAllBattleCards(side);
        return cards.Length > 0 ? cards[Random.Range(0, cards.Length)] : null;
    }

    /// <summary>
    /// The battle card with the least HP (the lower slot on a tie).
    /// </summary>
    public BattleCard GetWeakestBattleCard(PLAYER_SIDE side)
    {
        BattleCard weakest = null;
        foreach (BattleCard card in GetAllBattleCards(side))
        {
            if (weakest == null || card.HP < weakest.HP)
            {
                weakest = card;
            }
        }
        return weakest;
    }

    /// <summary>
    /// The cards in the side's battle slots, in slot order.
    /// </summary>
    public BattleCard[] GetAllBattleCards(PLAYER_SIDE side)
    {
        List<BattleCard> cards = new List<BattleCard>();
        foreach (BattleCardSlot slot in BattleSlots(side))
        {
            if (slot.BattleCard != null)
            {
                cards.Add(slot.BattleCard);
            }
        }
        return cards.ToArray();
    }

    /// <summary>
    /// The cards of a side in its backup slots, in slot order.
    /// </summary>
    public BattleCard[] GetAllBackupCards(PLAYER_SIDE side)
    {
        List<BattleCard> cards = new List<BattleCard>();
        foreach (BackupCardSlot slot in BackupSlots(side))
        {
            if (slot.BattleCard != null)
            {
                cards.Add(slot.BattleCard);
            }
        }
        return cards.ToArray();
    }

    /// <summary>
    /// The HP of all a side's cards, in battle and in backup.
    /// </summary>
    public int GetSumHP(PLAYER_SIDE side)
    {
        int sum = 0;
        foreach (BattleCard card in GetAllBattleCards(side))
        {
            sum += card.HP;
        }
        foreach (BattleCard card in GetAllBackupCards(side))
        {
            sum += card.HP;
        }
        return sum;
    }

    public bool IsAnyBattleSlotEmpty(PLAYER_SIDE side)
    {
        return GetFirstEmptyBattleSlot(side) != null;
    }

    public BattleCardSlot GetFirstEmptyBattleSlot(PLAYER_SIDE side)
    {
        foreach (BattleCardSlot slot in BattleSlots(side))
        {
            if (slot.BattleCard == null)
            {
                return slot;
            }
        }
        return null;
    }

    public BackupCardSlot GetFirstNonEmptyBackupSlot(PLAYER_SIDE side)
    {
        foreach (BackupCardSlot slot in BackupSlots(side))
        {
            if (slot.BattleCard != null)
            {
                return slot;
            }
        }
        return null;
    }

    /// <summary>
    /// Whether a side has any card left, in battle or in backup.
    /// </summary>
    public bool HasAnyCard(PLAYER_SIDE side)
    {
        return GetAllBattleCards(side).Length > 0 || GetFirstNonEmptyBackupSlot(side) != null;
    }

    public static PLAYER_SIDE Opponent(PLAYER_SIDE side)
    {
        return side == PLAYER_SIDE.Hero ? PLAYER_SIDE.Enemy : PLAYER_SIDE.Hero;
    }

    private BattleCardSlot[] BattleSlots(PLAYER_SIDE side)
    {
        BattleUI ui = BattleManager.Instance.UI;
        return side == PLAYER_SIDE.Hero ? ui.playerBattleSlots : ui.enemyBattleSlots;
    }

    private BackupCardSlot[] BackupSlots(PLAYER_SIDE side)
    {
        BattleUI ui = BattleManager.Instance.UI;
        return side == PLAYER_SIDE.Hero ? ui.playerBackupSlots : ui.enemyBackupSlots;
    }
}
