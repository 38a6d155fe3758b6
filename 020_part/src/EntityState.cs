/*
 * Groups an entity's flags, its last and target poses, header and the objects it works with in one
 * mutable struct.
 */
using System.Collections.Generic;

public struct EntityState
{
    public bool IsActive;

    public bool IsVisible;

    /// <summary>
    /// Nullable because PoseTransform is a struct, so null marks a pose that is not set.
    /// </summary>
    public PoseTransform? LastPose;

    public PoseTransform? TargetPose;

    public Header Meta;

    public IRoomDataProvider Bag;

    public IGraphMigrator Attributes;

    public IRoomSession Gear;

    public Wrapper<Modifier> Modifiers;

    public Timeline Schedule;

    public List<EntryItem> History;

    public Dictionary<string, object> Extras;

    public IPersistenceViewResolver Profile;

    /// <summary>
    /// Alive once loaded (it has its header) and while active.
    /// </summary>
    public bool IsAlive => IsActive && Meta != null;
}
