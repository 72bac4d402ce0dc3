/*
 * Base component for a bazaar deal's reward; each subclass gives its reward in GrantItem.
 */
using UnityEngine;



	public abstract class AbstractBazaarItem : MonoBehaviour
	{
		public abstract void GrantItem();
	}
