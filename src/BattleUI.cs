/*
 * Holds scene references for the battle screen. AbstractBattlePreparer reads the four slot arrays
 * at indexes 0 to 3, so each array needs four entries for a full eight-card build.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleUI : MonoBehaviour
{
	public GameOver gameOver;

	public Button surrenderButton;

	public Toggle autoBattleToggle;

	public Toggle speedUpToggle;

	public Button nextTurnButton;

	public GameObject nextTurnParticles;

	public Transform hitMarkParent;

	public Transform abilityIconParent;

	public BattleCardSlot[] playerBattleSlots;

	public BattleCardSlot[] enemyBattleSlots;

	public BackupCardSlot[] playerBackupSlots;

	public BackupCardSlot[] enemyBackupSlots;
}
