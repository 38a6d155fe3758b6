using Unity.Entities;

/// <summary>
/// A member of a room, known by its entity.
/// </summary>
public interface IRoomMember
{
    Entity Entity { get; }
}
