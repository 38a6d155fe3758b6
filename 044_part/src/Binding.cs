/// <summary>
/// A synced value of type T, sent to the sync context as soon as it is assigned.
/// </summary>
public class Binding<T> : SyncedValueBase
{
    public Binding(SyncDescriptor descriptor, T defaultValue) : base(descriptor, defaultValue)
    {
    }

    public new T Value
    {
        get => base.Value is T value ? value : default;
        set => Assign(value);
    }

    protected override bool CanSynchronize()
    {
        return true;
    }
}
