/*
 * A serializable target-and-method pair. In play mode it sends MethodName to a live Target, and
 * targets without that method are ignored.
 */
using UnityEngine;

namespace I2.Loc
{
	[System.Serializable]
	public class EventCallback
	{
		public MonoBehaviour Target;
		public string MethodName = string.Empty; 

		public EventCallback(){}
		
		public void Execute ( Object Sender=null)
		{
			if (Target && Application.isPlaying)
				Target.SendMessage(MethodName, Sender, SendMessageOptions.DontRequireReceiver);
		}
	}

}
