/// <summary>
/// A synced pair of values, sent to the sync context as soon as it is assigned.
/// </summary>
public class Binding2<T1, T2> : Binding<(T1, T2)>
{
    public Binding2(SyncDescriptor descriptor, T1 first, T2 second) : base(descriptor, (first, second))
    {
    }
}
