/*
 * Base for market item behaviours; both hooks do nothing unless a subclass overrides them.
 */
using UnityEngine;

public class RaidsMarketItem_BaseClass : MonoBehaviour 
{
	public RaidsMarketItem marketItem;

	public virtual void Refresh()
	{
	}

	public virtual void GrantItem()
	{
	}
}
