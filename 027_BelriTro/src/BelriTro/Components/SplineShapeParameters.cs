namespace BelriTro.Components
{
	/// <summary>
	/// The parameters of a spline shape.
	/// </summary>
	public struct SplineShapeParameters
	{
	}
}
