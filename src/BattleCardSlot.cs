/*
 * A battle slot that keeps a two-way link with its card: the setter reparents the new card and
 * points its Slot back here.
 */
using System;
using UnityEngine;

public class BattleCardSlot : MonoBehaviour
{
	#region member variables
	public int								slotIndex;
	public PLAYER_SIDE						side;
	public Transform						cardHolder;
	public AbstractBCurve					curve;

	BattleCard								battleCard;
	#endregion

	#region PROPERTIES
	public BattleCard BattleCard
	{
		get									{ return battleCard; }
		set
		{
			// Clears the old card's link only if it still points to this slot.
			if (battleCard!=null && battleCard.Slot.Equals(this))
			{
				battleCard.Slot				= null;
			}

			battleCard 						= value;

			if (battleCard!=null)
			{
				battleCard.transform		.SetParent(cardHolder, false);
				battleCard.Slot				= this;
			}
		}
	}
	#endregion
}
