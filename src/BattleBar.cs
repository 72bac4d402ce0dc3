/*
 * Drives a two-sided HP bar: it subscribes to the BattleCardHpChanged notification and refreshes
 * once at Start. On each notice it sums both sides' HP to set the fill and the colour.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleBar : MonoBehaviour
{
	#region member variables
	[HeaderAttribute("EnergyBar")]
	public EnergyBar						bar;
	public EnergyBarToolkit.FilledRendererUGUI barUI;
	public Color							playerColor = Color.green;
	public Color							enemyColor = Color.red;
	#endregion

	#region UNITY
	void Start()
	{
		NotificationCenter.DefaultCenter.AddObserver(gameObject, "BattleCardHpChanged");
		BattleCardHpChanged					();
	}

	void OnDestroy()
	{
		// Guards the case where the notification center is already null at destroy time.
		if (NotificationCenter.DefaultCenter != null)
		{
			NotificationCenter.DefaultCenter.RemoveObserver(gameObject, "BattleCardHpChanged");
		}
	}
	#endregion

	#region NOTIFICATION
	void BattleCardHpChanged()
	{
		int playerHP							= BattleManager.Instance.battleDirector.battleObserver.GetSumHP(PLAYER_SIDE.Hero);
		int enemyHP								= BattleManager.Instance.battleDirector.battleObserver.GetSumHP(PLAYER_SIDE.Enemy);
		Refresh									(playerHP, enemyHP);
	}
	#endregion

	#region HELPEER
	void Refresh(int playerHP, int enemyHP)
	{
		barUI.spritesForeground[0].color = playerHP>=enemyHP ? playerColor : enemyColor;

		// This is the hero's share of total HP: 30 against 10 gives 0.75, a bar value of 75 and
		// the player colour. When both sides are zero it shows an even 50.
		float progress							= playerHP+enemyHP > 0 ? (float)playerHP / (float)(playerHP+enemyHP) : 0.5f;
		bar.valueCurrent						= Mathf.RoundToInt(100f*progress);	
	}
	#endregion
}
