/*
 * Gizmo kinds numbered 0 to 4; MAX equals LookAt, COUNT is 5.
 */
using Il2CppDummyDll;

namespace BelriTro.Components
{
	public enum GizmoType
	{
		None,

		Clamp,

		Piston,

		Rotator,

		LookAt,

		COUNT,

		MIN = 0,

		MAX = 4,
	}
}
