using Unity.Entities;

/// <summary>
/// Raised with the entity whose player state changed.
/// </summary>
public delegate void PlayerEventHandler(Entity entity);
