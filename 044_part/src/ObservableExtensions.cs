/// <summary>
/// Shortcuts that turn a SyncDescriptor into a Binding or a slot holding one, two or three default
/// values. Each call only forwards the descriptor and its defaults to the matching constructor. The
/// overloads differ only in the number of type parameters, so the number of defaults passed picks
/// the overload, as in descriptor.ToSlot(0, 1) giving a PairSlot&lt;int, int&gt;.
/// </summary>
public static class ObservableExtensions
{
    public static Binding<T> ToBinding<T>(this SyncDescriptor descriptor, T defaultValue)
    {
        return new Binding<T>(descriptor, defaultValue);
    }

    public static Binding2<T1, T2> ToBinding<T1, T2>(this SyncDescriptor descriptor, T1 first, T2 second)
    {
        return new Binding2<T1, T2>(descriptor, first, second);
    }

    public static Binding3<T1, T2, T3> ToBinding<T1, T2, T3>(this SyncDescriptor descriptor, T1 first, T2 second, T3 third)
    {
        return new Binding3<T1, T2, T3>(descriptor, first, second, third);
    }

    public static ValueSlot<T> ToSlot<T>(this SyncDescriptor descriptor, T defaultValue)
    {
        return new ValueSlot<T>(descriptor, defaultValue);
    }

    public static PairSlot<T1, T2> ToSlot<T1, T2>(this SyncDescriptor descriptor, T1 first, T2 second)
    {
        return new PairSlot<T1, T2>(descriptor, first, second);
    }

    public static TripleSlot<T1, T2, T3> ToSlot<T1, T2, T3>(this SyncDescriptor descriptor, T1 first, T2 second, T3 third)
    {
        return new TripleSlot<T1, T2, T3>(descriptor, first, second, third);
    }
}
