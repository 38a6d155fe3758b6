/// <summary>
/// A synced triple of values, sent to the sync context as soon as it is assigned.
/// </summary>
public class Binding3<T1, T2, T3> : Binding<(T1, T2, T3)>
{
    public Binding3(SyncDescriptor descriptor, T1 first, T2 second, T3 third) : base(descriptor, (first, second, third))
    {
    }
}
