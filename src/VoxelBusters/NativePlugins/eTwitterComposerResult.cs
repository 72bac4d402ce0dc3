/*
 * Twitter composer outcomes, with CANCELLED fixed at 0 and DONE at 1.
 */
using UnityEngine;

namespace VoxelBusters.NativePlugins
{
	public enum eTwitterComposerResult
	{
		CANCELLED	= 0,
		DONE		= 1
	};
}
