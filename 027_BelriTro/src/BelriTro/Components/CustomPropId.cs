namespace BelriTro.Components
{
	/// <summary>
	/// The id of a custom prop.
	/// </summary>
	public struct CustomPropId
	{
	}
}
