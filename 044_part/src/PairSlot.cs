/// <summary>
/// A synced pair of values whose assignments stay local until TryCommit sends them.
/// </summary>
public class PairSlot<T1, T2> : SyncedValueBase
{
	public PairSlot(SyncDescriptor descriptor, T1 first, T2 second) : base(descriptor, (first, second))
	{
	}

	public new (T1, T2) Value
	{
		get => base.Value is System.ValueTuple<T1, T2> value ? value : default;
		set => Assign(value);
	}

	protected override bool CanSynchronize()
	{
		return false;
	}
}
