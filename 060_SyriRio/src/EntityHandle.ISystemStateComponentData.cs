/*
 * Holds an Entity reference as system-state component data on another entity.
 */
using Unity.Entities;

public struct EntityHandleState : ISystemStateComponentData
{
  public Entity Handle;
}
