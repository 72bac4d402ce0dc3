/*
 * Runs coroutines for code that has no MonoBehaviour of its own by starting them on one hidden
 * host object, created on first use.
 */
using UnityEngine;
using System.Collections;

namespace I2
{
	public class CoroutineManager :  MonoBehaviour
	{
		static CoroutineManager mInstance;

		public static Coroutine Start (IEnumerator coroutine)
		{
			if (mInstance == null)
			{
				GameObject GO = new GameObject ("_Coroutiner");
				// The host is hidden and never saved with the scene, and it is kept across scene
				// loads only in play mode.
				GO.hideFlags |= HideFlags.HideAndDontSave;
				mInstance = GO.AddComponent<CoroutineManager> ();
				if (Application.isPlaying)
					DontDestroyOnLoad(GO);
			}
			
			return mInstance.StartCoroutine (coroutine);
		}
	}
}
