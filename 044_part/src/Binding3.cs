/// <summary>
/// A synced triple of values, sent to the sync context as soon as it is assigned.
/// </summary>
public class Binding3<T1, T2, T3> : SyncedValueBase
{
	public Binding3(SyncDescriptor descriptor, T1 first, T2 second, T3 third) : base(descriptor, (first, second, third))
	{
	}

	public new (T1, T2, T3) Value
	{
		get => base.Value is System.ValueTuple<T1, T2, T3> value ? value : default;
		set => Assign(value);
	}

	protected override bool CanSynchronize()
	{
		return true;
	}
}
