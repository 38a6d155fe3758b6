/// <summary>
/// A synced triple of values whose assignments stay local until TryCommit sends them.
/// </summary>
public class TripleSlot<T1, T2, T3> : ValueSlot<(T1, T2, T3)>
{
    public TripleSlot(SyncDescriptor descriptor, T1 first, T2 second, T3 third) : base(descriptor, (first, second, third))
    {
    }
}
