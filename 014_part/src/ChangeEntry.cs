using Unity.Entities;

/// <summary>
/// One config entity of a run, with its index in the run's index list.
/// </summary>
public struct ChangeEntry
{
	public Entity Entity;

	public int Index;
}
