/*
 * Primitive shape kinds; Invalid is -1 and no member uses 0 or 1, so COUNT, at 39, is one more
 * than the 38 declared shapes and Invalid.
 */
using Il2CppDummyDll;

namespace BelriTro.Components
{
	public enum PrimitiveShapeType
	{
		Invalid = -1,

		/// <summary>
		/// Values count up from 2, so RR_Triangle lands on 38, matching MAX_VALUE.
		/// </summary>
		LegacyBox = 2,

		RR_Sphere,

		RR_Cylinder,

		LEGACY_Wedge,

		LEGACY_Pyramid,

		LEGACY_TriggerVolumeBox,

		RR_Box,

		LEGACY_RoundedBox,

		RR_Wedge,

		RR_Pyramid,

		RR_HalfSphere,

		RR_Cone,

		RR_Pipe,

		RR_Donut,

		RR_HalfPipe,

		RR_Diamond,

		ADVANCED_Mound,

		ADVANCED_Cube,

		ADVANCED_Sphere,

		ADVANCED_Cylinder,

		ADVANCED_Cone,

		ADVANCED_Pyramid,

		ADVANCED_Octagon,

		ADVANCED_Triangle,

		ADVANCED_Hexagon,

		ADVANCED_QuarterPipe,

		ADVANCED_Pentagon,

		ADVANCED_Dodecahedron,

		ADVANCED_Trihedron,

		ADVANCED_Octahedron,

		RR_QuarterCylinder,

		RR_Pentagon,

		RR_QuarterSphere,

		ADVANCED_Wedge,

		RR_Hexagon,

		RR_Octagon,

		RR_Triangle,

		COUNT,

		MIN_VALUE = -1,

		MAX_VALUE = 38,
	}
}
