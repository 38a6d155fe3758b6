namespace BelriTro.Components
{
	/// <summary>
	/// The order of a point along its spline.
	/// </summary>
	public enum PointOrder
	{
	}
}
