/// <summary>
/// A synced pair of values whose assignments stay local until TryCommit sends them.
/// </summary>
public class PairSlot<T1, T2> : ValueSlot<(T1, T2)>
{
    public PairSlot(SyncDescriptor descriptor, T1 first, T2 second) : base(descriptor, (first, second))
    {
    }
}
