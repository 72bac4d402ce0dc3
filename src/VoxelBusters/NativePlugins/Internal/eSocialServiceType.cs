/*
 * Names the social services, TWITTER or FB singly or ALL, with fixed values 0 to 2.
 */
using UnityEngine;

namespace VoxelBusters.NativePlugins.Internal
{
	public enum eSocialServiceType
	{
		TWITTER		= 0,
		FB			= 1,
		ALL			= 2
	}
}
