/// <summary>
/// A synced pair of values, sent to the sync context as soon as it is assigned.
/// </summary>
public class Binding2<T1, T2> : SyncedValueBase
{
	public Binding2(SyncDescriptor descriptor, T1 first, T2 second) : base(descriptor, (first, second))
	{
	}

	public new (T1, T2) Value
	{
		get => base.Value is System.ValueTuple<T1, T2> value ? value : default;
		set => Assign(value);
	}

	protected override bool CanSynchronize()
	{
		return true;
	}
}
