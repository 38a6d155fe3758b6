/*
 * Reads bits back least significant first, consuming the same bit count that SerializationWriter
 * used for each matching call.
 */
using System;

/// <summary>
/// Reads back what a SerializationWriter wrote into a byte buffer, in the same order and ranges.
/// </summary>
public struct SerializationReader
{
	private readonly byte[] buffer;
	private int bitPosition;

	public SerializationReader(byte[] buffer)
	{
		this.buffer = buffer;
		bitPosition = 0;
	}

	private ulong ReadBits(int bitCount)
	{
		ulong value = 0;
		for (int i = 0; i < bitCount; i++, bitPosition++)
		{
			if (bitPosition >= buffer.Length * 8)
			{
				throw new InvalidOperationException($"Read past the end of a buffer of {buffer.Length} bytes.");
			}
			value |= (ulong)(buffer[bitPosition >> 3] >> (bitPosition & 7) & 1) << i;
		}
		return value;
	}

	public void ReadByteArray(byte[] bytes, int offset, int count)
	{
		for (int i = 0; i < count; i++)
		{
			bytes[offset + i] = (byte)ReadBits(8);
		}
	}

	public int ReadInt(int min, int max)
	{
		// Reads the bits that max-min needs and adds min back; for example, min -5 and max 10 take
		// 4 bits, and a raw 7 gives 2.
		return (int)((long)ReadBits(SerializationWriter.BitsFor((long)max - min)) + min);
	}

	public float ReadFixedPointReduced(int bitCount, int maxValue, int decimalPlaces)
	{
		// Divides the raw integer by 10^decimalPlaces; for example, a raw 1234 with 2 places gives
		// 12.34.
		return (float)(ReadBits(bitCount) / Math.Pow(10, decimalPlaces));
	}

	public uint ReadUInt()
	{
		return (uint)ReadBits(32);
	}
}
