// Stand-in for Unity.Collections.Allocator: every allocator takes unmanaged memory from the process heap.
namespace Unity.Collections
{
	public enum Allocator
	{
		Invalid,
		None,
		Temp,
		TempJob,
		Persistent
	}
}
