/// <summary>
/// Minimal read settings that give only a placement orientation and an object mode.
/// </summary>
public interface ReadOptions
{
	Orientation Placement { get; }

	ObjectMode Mode { get; }
}
