using System;

/// <summary>
/// The battle's moves: a card's attack run to its target and back, a backup card put into a battle
/// slot, a side's abilities switched on.
/// </summary>
public class BattleManipulator
{
    /// <summary>
    /// Seconds a card takes to reach its target (and as long to come back), at normal speed.
    /// </summary>
    public float attackMoveSeconds = 0.4f;

    /// <summary>
    /// Moves the attacker along its slot's curve to the target, calls onHit(target) there, and
    /// calls onReturn once the attacker is back in its slot.
    /// </summary>
    public void AttackMoveCard(BattleCard attacker, BattleCard target, Action<BattleCard> onHit, Action onReturn)
    {
        AbstractBCurve curve = attacker.Slot.curve;
        float seconds = attackMoveSeconds / BattleManager.Instance.Speed;
        curve.Span(attacker.Slot.cardHolder.position, target.transform.position);
        attacker.Mover.Move(curve, seconds, false, () =>
        {
            onHit(target);
            attacker.Mover.Move(curve, seconds, true, onReturn);
        });
    }

    public void DeployBackup(BattleCardSlot battleSlot, BackupCardSlot backupSlot)
    {
        BattleCard card = backupSlot.BattleCard;
        backupSlot.BattleCard = null;
        battleSlot.BattleCard = card;
        BattleManager.Instance.NameCards();
    }

    /// <summary>
    /// Switches on every battle card's ability whose cooldown is over.
    /// </summary>
    public void ActivateAllAbilities(PLAYER_SIDE side)
    {
        foreach (BattleCard card in BattleManager.Instance.battleDirector.battleObserver.GetAllBattleCards(side))
        {
            card.AbilityTapped();
        }
    }
}
