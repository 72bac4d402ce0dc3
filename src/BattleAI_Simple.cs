/*
 * Simplest battle AI: it activates every ability for its side and moves backup cards into empty
 * battle slots.
 */
using UnityEngine;

public class BattleAI_Simple : AbstractBattleAI
{
	#region PUBLIC
	public override void ActivateAbilities()
	{
		BattleManager.Instance.battleDirector.battleManipulator.ActivateAllAbilities(PlayerSide);
	}

	public override void DeployBackupCards()
	{
		BattleObserver					battleObserver;
		battleObserver					= BattleManager.Instance.battleDirector.battleObserver;

		// Each pass pairs the first empty battle slot with the first filled backup slot, and the
		// loop stops once either kind runs out.
		while (battleObserver.IsAnyBattleSlotEmpty(PlayerSide) && battleObserver.GetFirstNonEmptyBackupSlot(PlayerSide)!=null)
		{
			BattleCardSlot battleSlot	= battleObserver.GetFirstEmptyBattleSlot(PlayerSide);
			BackupCardSlot backupSlot	= battleObserver.GetFirstNonEmptyBackupSlot(PlayerSide);
			
			BattleManager.Instance.battleDirector.battleManipulator.DeployBackup(battleSlot, backupSlot);
		}
	}
	#endregion
}
