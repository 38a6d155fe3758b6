/*
 * Prefab kinds grouped into numeric bands: containers from 1000, primitive shapes from 2000,
 * spline 3000, gizmos 4000, custom prop 5000, other helpers 6000, game-object kinds 7000 and
 * player 8000.
 */
using Il2CppDummyDll;

namespace BelriTro.Components
{
	public enum ObjectPrefabType
	{
		None,

		Container = 1000,

		LegacyShapeContainer,

		CreationShapeContainer,

		/// <summary>
		/// Members without an explicit value take the previous member's value plus one, so the
		/// gizmos are 4000 to 4003 even though they are declared before the shapes.
		/// </summary>
		Gizmo_Clamp = 4000,

		Gizmo_Piston,

		Gizmo_Rotator,

		Gizmo_LookAt,

		/// <summary>
		/// Shapes run 2000 to 2036 in the same order as PrimitiveShapeType, each 1998 above it;
		/// RR_Triangle is 38 there and 2036 here.
		/// </summary>
		Shape_Primitive_LegacyBox = 2000,

		Shape_Primitive_Sphere,

		Shape_Primitive_Cylinder,

		Shape_Primitive_LegacyWedge,

		Shape_Primitive_LegacyPyramid,

		Shape_Primitive_TriggerVolumeBox,

		Shape_Primitive_Box,

		Shape_Primitive_RoundedBox,

		Shape_Primitive_Wedge,

		Shape_Primitive_Pyramid,

		Shape_Primitive_HalfSphere,

		Shape_Primitive_Cone,

		Shape_Primitive_Pipe,

		Shape_Primitive_Donut,

		Shape_Primitive_HalfPipe,

		Shape_Primitive_Diamond,

		Shape_Primitive_Mound,

		Shape_Primitive_ADVANCED_Cube,

		Shape_Primitive_ADVANCED_Sphere,

		Shape_Primitive_ADVANCED_Cylinder,

		Shape_Primitive_ADVANCED_Cone,

		Shape_Primitive_ADVANCED_Pyramid,

		Shape_Primitive_ADVANCED_Octagon,

		Shape_Primitive_ADVANCED_Triangle,

		Shape_Primitive_ADVANCED_Hexagon,

		Shape_Primitive_ADVANCED_QuarterPipe,

		Shape_Primitive_ADVANCED_Pentagon,

		Shape_Primitive_ADVANCED_Dodecahedron,

		Shape_Primitive_ADVANCED_Trihedron,

		Shape_Primitive_ADVANCED_Octahedron,

		Shape_Primitive_RR_QuarterCylinder,

		Shape_Primitive_RR_Pentagon,

		Shape_Primitive_RR_QuarterSphere,

		Shape_Primitive_ADVANCED_Wedge,

		Shape_Primitive_RR_Hexagon,

		Shape_Primitive_RR_Octagon,

		Shape_Primitive_RR_Triangle,

		Shape_Spline = 3000,

		Other_ContainerPivot = 6000,

		Other_SplinePoint,

		Other_ReferencePoint,

		Prop_Custom = 5000,

		GameObject_Transform = 7000,

		GameObject_Rbex,

		GameObject_Prop,

		GameObject_LegacyGizmo,

		GameObject_GameRoleNode,

		GameObject_PlayerTrackingSpace,

		Player = 8000,
	}
}
