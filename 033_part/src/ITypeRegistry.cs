/*
 * Contract for a Guid-identified registry that binds source and target ids and dispatches
 * entities.
 */
using System;

public interface ITypeRegistry
{
    Guid TypeId { get; }

    void Bind(Guid sourceId, Guid targetId);

    void Dispatch(EntityHandle2 entity);
}
