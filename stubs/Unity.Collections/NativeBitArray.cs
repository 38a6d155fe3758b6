// Stand-in for Unity.Collections.NativeBitArray: a fixed number of bits in unmanaged memory.
using System;
using System.Runtime.InteropServices;

namespace Unity.Collections
{
	public unsafe struct NativeBitArray : IDisposable
	{
		/// <summary>
		/// Allocator and options are ignored: the bits always start cleared.
		/// </summary>
		public NativeBitArray(int numBits, Allocator allocator, NativeArrayOptions options = NativeArrayOptions.ClearMemory)
		{
			words = (ulong*)NativeMemory.AllocZeroed((nuint)Math.Max((numBits + 63) / 64, 1), sizeof(ulong));
			length = numBits;
		}

		public int Length => length;

		public bool IsSet(int pos)
		{
			CheckIndex(pos);
			return (words[pos >> 6] & 1UL << (pos & 63)) != 0;
		}

		public void Set(int pos, bool value)
		{
			CheckIndex(pos);
			if (value)
			{
				words[pos >> 6] |= 1UL << (pos & 63);
			}
			else
			{
				words[pos >> 6] &= ~(1UL << (pos & 63));
			}
		}

		public void Dispose()
		{
			NativeMemory.Free(words);
			words = null;
		}

		private void CheckIndex(int pos)
		{
			if ((uint)pos >= (uint)length)
			{
				throw new ArgumentOutOfRangeException(nameof(pos), "Bit " + pos + " is out of range of " + length + " bits.");
			}
		}

		private ulong* words;

		private int length;

		public bool IsCreated => words != null;
	}
}
