/*
 * Holds a reserve card in the UI: assigning BattleCard reparents the card under cardHolder, and a
 * button tap raises TappedEvent with this slot so listeners know which slot was pressed.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class BackupCardSlot : MonoBehaviour 
{
	#region member variables
	public Button							button;
	public Transform						cardHolder;

	BattleCard								battleCard;
	#endregion

	#region EVENTS
	public event Action<BackupCardSlot>		TappedEvent;
	#endregion

	#region PROPERTIES
	public BattleCard BattleCard
	{
		get									{ return battleCard; }
		set
		{
			battleCard 						= value;

			if (battleCard!=null)
			{
				// Passing false keeps the card's local layout under the holder.
				battleCard.transform		.SetParent(cardHolder, false);
			}
		}
	}

	public bool Interactable 
	{ 
		get									{ return button.interactable; }
		set									{ button.interactable = value; }
	}
	#endregion

	#region PUBLIC
	public void Tapped()
	{
		if (TappedEvent!=null)
		{
			TappedEvent(this);
		}
	}
	#endregion
}
