/// <summary>
/// A synced value of type T whose assignments stay local until TryCommit sends them.
/// </summary>
public class ValueSlot<T> : SyncedValueBase
{
    public ValueSlot(SyncDescriptor descriptor, T defaultValue) : base(descriptor, defaultValue)
    {
    }

    public new T Value
    {
        get => base.Value is T value ? value : default;
        set => Assign(value);
    }

    protected override bool CanSynchronize()
    {
        return false;
    }
}
