using Unity.Collections;

/// <summary>
/// What a scheduler run hands its handlers: the root it runs under and the config entities found
/// there, sorted by entity.
/// </summary>
public class ExecutionContext
{
	public EntityRef Root { get; protected set; }

	public NativeList<ChangeEntry> Changes { get; internal set; }

	internal ExecutionContext(EntityRef root, NativeList<ChangeEntry> changes)
	{
		Root = root;
		Changes = changes;
	}

	protected ExecutionContext()
	{
	}
}
