using UnityEngine;

namespace VoxelBusters.NativePlugins
{
	/// <summary>
	/// Values are explicit, so a stored or native-side number keeps meaning the same option;
	/// UNDEFINED is zero and default.
	/// </summary>
	public enum eShareOptions
	{
		UNDEFINED	= 0,
		
		/// <summary>
		/// SMS service.
		/// </summary>
		MESSAGE		= 1,
		
		/// <summary>
		/// Email composer.
		/// </summary>
		MAIL		= 2,
		
		/// <summary>
		/// Facebook service.
		/// </summary>
		FB			= 3,

		/// <summary>
		/// Twitter service.
		/// </summary>
		TWITTER		= 4,

		/// <summary>
		/// WhatsApp platform.
		/// </summary>
		WHATSAPP	= 5
	}
}
