/// <summary>
/// Primitive shape kinds in the RR, ADVANCED and LEGACY families. Invalid is -1, so the first real
/// shape, RR_Box, is 0.
/// </summary>
public enum ShapeType
{
	Invalid = -1,
	RR_Box,
	RR_Sphere,
	RR_Cylinder,
	RR_Wedge,
	RR_Pyramid,
	RR_HalfSphere,
	RR_Cone,
	RR_Pipe,
	RR_Donut,
	RR_HalfPipe,
	RR_Diamond,
	ADVANCED_Mound,
	LEGACY_Box,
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
	/// <summary>
	/// Sentinel after the last shape; it equals the number of real shapes, 33.
	/// </summary>
	Count
}
