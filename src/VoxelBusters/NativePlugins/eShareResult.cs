/*
 * Enumerates share outcomes; CLOSED, with value 0, is its only member.
 */
using UnityEngine;

namespace VoxelBusters.NativePlugins
{
	public enum eShareResult
	{
		CLOSED			= 0
	};
}
