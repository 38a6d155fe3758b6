using Unity.Entities;

/// <summary>
/// The entity whose component an event is about.
/// </summary>
public readonly struct Sender
{
	public readonly Entity Entity;

	public Sender(Entity entity)
	{
		Entity = entity;
	}
}
