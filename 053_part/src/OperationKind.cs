/// <summary>
/// Operation kinds, all negative, with -1 marking an invalid one.
/// </summary>
public enum OperationKind
{
	Invalid = -1,
	CreateObject = -2,
	DestroyObject = -3,
	BeginTransaction = -4,
	EndTransaction = -5,
	External = -6
}
