// Stand-in for Unity.Collections.FixedString32Bytes: UTF-8 text inside 32 bytes (the game only stores it).
namespace Unity.Collections
{
	public unsafe struct FixedString32Bytes
	{
		internal ushort utf8LengthInBytes;
		private fixed byte bytes[30];
	}
}
