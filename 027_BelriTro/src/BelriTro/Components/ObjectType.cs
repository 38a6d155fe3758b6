/*
 * Object categories numbered 0 to 9; MAX equals Unused, so COUNT is 10.
 */
using Il2CppDummyDll;

namespace BelriTro.Components
{
	public enum ObjectType
	{
		None,

		Container,

		Primitive,

		Spline,

		Gizmo,

		Prop,

		Other,

		GameObject,

		Player,

		Unused,

		COUNT,

		MIN = 0,

		MAX = 9,
	}
}
