using Unity.Entities;

/// <summary>
/// System state component holding an int sequence index. It stays on an entity after destruction
/// until removed.
/// </summary>
public struct SequenceIndexState : ISystemStateComponentData, IComponentData
{
    private int sequenceIndex;

    public int SequenceIndex
    {
        get
        {
            return sequenceIndex;
        }
        set
        {
            sequenceIndex = value;
        }
    }
}
