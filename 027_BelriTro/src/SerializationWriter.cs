using System;

/// <summary>
/// Writes values into a byte buffer as a bitstream: integers in as many bits as their range needs,
/// floats as fixed-point integers, byte arrays byte by byte.
/// </summary>
public struct SerializationWriter
{
	private readonly byte[] buffer;
	private int bitPosition;

	public SerializationWriter(byte[] buffer)
	{
		this.buffer = buffer;
		bitPosition = 0;
	}

	/// <summary>
	/// Bits needed for the values 0..range.
	/// </summary>
	internal static int BitsFor(long range)
	{
		int bits = 0;
		while (range >> bits != 0)
		{
			bits++;
		}
		return bits;
	}

	/// <summary>
	/// Throws if fewer than byteCount bytes are left in the buffer.
	/// </summary>
	public void AssertCapacityForWriting(int byteCount)
	{
		if (bitPosition + byteCount * 8 > buffer.Length * 8)
		{
			throw new InvalidOperationException($"No room for {byteCount} more bytes in a buffer of {buffer.Length}.");
		}
	}

	private void WriteBits(ulong value, int bitCount)
	{
		for (int i = 0; i < bitCount; i++, bitPosition++)
		{
			if (bitPosition >= buffer.Length * 8)
			{
				throw new InvalidOperationException($"The buffer of {buffer.Length} bytes is full.");
			}
			int bit = (int)(value >> i) & 1;
			buffer[bitPosition >> 3] = (byte)(buffer[bitPosition >> 3] & ~(1 << (bitPosition & 7)) | bit << (bitPosition & 7));
		}
	}

	public void WriteByteArray(byte[] bytes, int offset, int count)
	{
		for (int i = 0; i < count; i++)
		{
			WriteBits(bytes[offset + i], 8);
		}
	}

	/// <summary>
	/// Writes value, clamped to min..max, in the bits that range needs.
	/// </summary>
	public void WriteInt(int value, int min, int max)
	{
		WriteBits((ulong)(Math.Clamp(value, min, max) - (long)min), BitsFor((long)max - min));
	}

	/// <summary>
	/// Writes value, clamped to 0..maxValue, rounded to decimalPlaces digits after the point, in bitCount bits.
	/// </summary>
	public void WriteFixedPointReduced(float value, int bitCount, int maxValue, int decimalPlaces)
	{
		double scale = Math.Pow(10, decimalPlaces);
		WriteBits((ulong)Math.Round(Math.Clamp(value, 0f, maxValue) * scale), bitCount);
	}

	public void WriteUInt(uint value)
	{
		WriteBits(value, 32);
	}
}
