/// <summary>
/// Base state that many view contracts extend: an owning change-event source and an IsLocal flag.
/// </summary>
public interface IEntityState
{
	ChangeEventSource Owner { get; }

	bool IsLocal { get; }
}
