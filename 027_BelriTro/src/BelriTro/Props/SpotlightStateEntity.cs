using Unity.Entities;

namespace BelriTro.Props
{
	/// <summary>
	/// The state entity of a spotlight prop.
	/// </summary>
	public struct SpotlightStateEntity : IComponentData
	{
	}
}
