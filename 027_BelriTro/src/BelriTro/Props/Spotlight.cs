using Unity.Entities;

namespace BelriTro.Props
{
	/// <summary>
	/// The light of a spotlight prop.
	/// </summary>
	public struct Spotlight : IComponentData
	{
	}
}
