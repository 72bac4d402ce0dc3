/*
 * Chains two messengers: the app-specific one is checked first, and only if it reports no message
 * is the one shared by all apps checked. Whichever detects a message becomes CurrentMessenger and
 * NewMessageDetected is raised.
 */
using UnityEngine;

namespace BrivaVia
{	
	public class MessageReceiver : MonoBehaviour 
	{
		public Messenger messangerAll;
		public Messenger messangerAppSpecific;

		public Messenger CurrentMessenger { get; private set; }

		bool initialized = false;

		void Initialize()
		{
			if (!initialized)
			{
				initialized = true;

				CurrentMessenger = null;

				messangerAppSpecific.NewMessageDetected += NewMessageDetectedHandler;
				// Only the app-specific messenger's "no message" leads on to the shared one; a "no
				// message" from the shared one is not forwarded.
				messangerAppSpecific.NoMessageDetected += NoMessageDetected;

				messangerAll.NewMessageDetected += NewMessageDetectedHandler;
			}
		}

		public event System.Action NewMessageDetected;

		void NewMessageDetectedHandler(Messenger messenger)
		{
			CurrentMessenger = messenger;

			if (NewMessageDetected != null)
			{
				NewMessageDetected();
			}
		}

		void NoMessageDetected()
		{
			messangerAll.CheckNewMessage();
		}

		public void CheckNewMessages()
		{
			// Subscribing happens on first use here, so handlers are attached before any check
			// starts.
			Initialize();
			messangerAppSpecific.CheckNewMessage();
		}
	}
}
