/// <summary>
/// A synced triple of values whose assignments stay local until TryCommit sends them.
/// </summary>
public class TripleSlot<T1, T2, T3> : SyncedValueBase
{
	public TripleSlot(SyncDescriptor descriptor, T1 first, T2 second, T3 third) : base(descriptor, (first, second, third))
	{
	}

	public new (T1, T2, T3) Value
	{
		get => base.Value is System.ValueTuple<T1, T2, T3> value ? value : default;
		set => Assign(value);
	}

	protected override bool CanSynchronize()
	{
		return false;
	}
}
