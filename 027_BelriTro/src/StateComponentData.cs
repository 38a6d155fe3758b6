/*
 * Entity component exposing a ComponentState through the IStateful State property.
 */
using Unity.Entities;

public struct StateComponentData : IStateful, IComponentData
{
    public ComponentState State
    {
        readonly get;
        set;
    }
}
