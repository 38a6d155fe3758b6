/*
 * Two grab modes, Pivot 0 and Bounds 1; MAX equals Bounds.
 */
using Il2CppDummyDll;

namespace BelriTro.Components
{
	public enum GrabbableMode
	{
		Pivot,

		Bounds,

		COUNT,

		MIN = 0,

		MAX = 1,
	}
}
