using Unity.Entities;
using UnityEngine;

/// <summary>
/// Base for update groups; subclasses override ShouldUpdate to gate their systems, and the default
/// allows updating always.
/// </summary>
public abstract class GroupSystemBase : ComponentSystemGroup
{
    /// <summary>
    /// Determines if this is a valid system for updating currently.
    /// </summary>
    public virtual bool ShouldUpdate => true;

    /// <summary>
    /// Updates the group's systems only while ShouldUpdate holds.
    /// </summary>
    protected override void OnUpdate()
    {
        if (ShouldUpdate)
            base.OnUpdate();
    }
}

/// <summary>
/// Excluded from automatic world creation, so it must be created and added to a world explicitly.
/// </summary>
[DisableAutoCreation]
public sealed class InitGroup : GroupSystemBase
{
}

[DisableAutoCreation]
public sealed class PresentationGroup : GroupSystemBase
{
}

[DisableAutoCreation]
public sealed class InputGroup : GroupSystemBase
{
}

[DisableAutoCreation]
public sealed class LateUpdateGroup : GroupSystemBase
{
}

[DisableAutoCreation]
public sealed class PhysicsGroup : GroupSystemBase
{
}

[DisableAutoCreation]
public sealed class AudioGroup : GroupSystemBase
{
}

[DisableAutoCreation]
public sealed class RenderGroup : GroupSystemBase
{
}

[DisableAutoCreation]
public sealed class NetworkGroup : GroupSystemBase
{
}

[DisableAutoCreation]
public sealed class CleanupGroup : GroupSystemBase
{
}

/// <summary>
/// Inherits play-mode gating, so these systems do not run outside play mode in the editor.
/// </summary>
public sealed class DamageSystemGroup : ConditionalGroup
{
}

public sealed class MovementSystemGroup : ConditionalGroup
{
}

public sealed class SpawnSystemGroup : ConditionalGroup
{
}

public sealed class ScoreSystemGroup : ConditionalGroup
{
}

/// <summary>
/// Not auto-created itself, but its concrete subclasses are not marked and are auto-created.
/// </summary>
[DisableAutoCreation]
public class ConditionalGroup : GroupSystemBase
{
    /// <summary>
    /// Defines scope as if this is a valid group to run within.
    /// </summary>
    public override bool ShouldUpdate => Application.isPlaying;
}
