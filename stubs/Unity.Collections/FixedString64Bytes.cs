// Stand-in for Unity.Collections.FixedString64Bytes: UTF-8 text inside 64 bytes (the game only stores it).
namespace Unity.Collections
{
	public unsafe struct FixedString64Bytes
	{
		internal ushort utf8LengthInBytes;
		private fixed byte bytes[62];
	}
}
