/*
 * Shape categories where COUNT is 3 and MAX equals Spline's value, 2.
 */
using Il2CppDummyDll;

namespace BelriTro.Components
{
	public enum EShapeType
	{
		None,

		Primitive,

		Spline,

		COUNT,

		MIN = 0,

		MAX = 2,
	}
}
