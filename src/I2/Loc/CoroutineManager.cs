/*
 * Gives callers one lazily created, hidden CoroutineManager component to start coroutines on; it
 * is not marked to survive scene loads.
 */
using UnityEngine;

namespace I2.Loc
{
	public class CoroutineManager :  MonoBehaviour
	{
		static CoroutineManager mInstance;

		public static CoroutineManager pInstance
		{
			get
			{
			 	if (mInstance==null)
				{
                    GameObject GO = new GameObject("GoogleTranslation");
                    GO.hideFlags |= HideFlags.HideAndDontSave; 
					mInstance = GO.AddComponent<CoroutineManager>();
				}
				return mInstance;
			}
		}
 
	}
}
