using Unity.Entities;

namespace BelriTro.Props
{
	/// <summary>
	/// The bounds a prop is culled by.
	/// </summary>
	public struct CullBounds : IComponentData
	{
	}
}
