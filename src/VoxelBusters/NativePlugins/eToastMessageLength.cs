/*
 * Two toast lengths, SHORT and LONG, implicitly numbered 0 and 1.
 */
using UnityEngine;

namespace VoxelBusters.NativePlugins
{
	public enum eToastMessageLength
	{
		SHORT,
		LONG
	}
}
