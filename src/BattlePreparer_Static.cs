/// <summary>
/// Fills the player and enemy slots from both builds in their stored order.
/// </summary>
public class BattlePreparer_Static : AbstractBattlePreparer
{
	public override void PrepareBattle()
	{
		FillPlayerSlots(BattleTransporter.Instance.PlayerBuild);
		FillEnemySlots(BattleTransporter.Instance.EnemyBuild);
	}
}
