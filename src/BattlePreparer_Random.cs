/*
 * Shuffles both builds with one shared System.Random, then fills the player and enemy slots from
 * the shuffled lists.
 */
using System;

public class BattlePreparer_Random : AbstractBattlePreparer
{
	public override void PrepareBattle()
	{
		Random rng = new Random();
		KickStarterUtils.Shuffle(rng, BattleTransporter.Instance.PlayerBuild);
		KickStarterUtils.Shuffle(rng, BattleTransporter.Instance.EnemyBuild);
		FillPlayerSlots(BattleTransporter.Instance.PlayerBuild);
		FillEnemySlots(BattleTransporter.Instance.EnemyBuild);
	}
}
