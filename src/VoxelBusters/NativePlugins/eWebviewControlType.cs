/*
 * Webview control choices: no controls, a close button, or a toolbar.
 */
using UnityEngine;

namespace VoxelBusters.NativePlugins
{
	public enum eWebviewControlType
	{
		NO_CONTROLS			= 0,
		CLOSE_BUTTON		= 1,
		TOOLBAR				= 2
	};
}
