// Stand-in for Unity.Collections.FixedString64Bytes: the type only (61 bytes of text held inline in the engine).
namespace Unity.Collections
{
	public struct FixedString64Bytes
	{
	}
}
