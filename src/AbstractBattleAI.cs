/*
 * Base for battle AI components: the side to act for, plus ability and backup-deploy actions.
 */
using UnityEngine;

public abstract class AbstractBattleAI : MonoBehaviour
{
	#region PROPERTIES
	public PLAYER_SIDE PlayerSide
	{ get; set; }
	#endregion

	#region PUBLIC	
	public abstract void ActivateAbilities();
	public abstract void DeployBackupCards();
	#endregion
}
