// Stand-in for Unity.Collections.Allocator: every allocator takes unmanaged memory from the process heap.
namespace Unity.Collections
{
	public enum Allocator
	{
		Invalid = 0,
		None = 1,
		Temp = 2,
		TempJob = 3,
		Persistent = 4
	}
}
