using Unity.Entities;
using Unity.Profiling;

internal readonly struct SystemQueryBundle
{
	private static readonly ProfilerMarker Marker;

	private readonly GameSystemBase system;

	/// <summary>
	/// Each tracked query is paired with the component type it tracks.
	/// </summary>
	private readonly (EntityQuery Query, ComponentType Type)[] trackedQueries;

	private readonly EntityQuery firstQuery;

	private readonly EntityQuery secondQuery;

	private readonly ComponentTypes firstTypes;

	private readonly ComponentTypes secondTypes;

	public SystemQueryBundle(GameSystemBase system)
	{
		this = default;
	}

	/// <summary>
	/// Releases the queries this bundle holds for its system.
	/// </summary>
	public void ReleaseQueries()
	{
	}

	static SystemQueryBundle()
	{
	}
}
