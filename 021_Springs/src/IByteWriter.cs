/*
 * Disposable byte sink that takes whole arrays, array slices or single bytes.
 */
using System;

public interface IByteWriter : IDisposable
{
	void Write(byte[] buffer);

	void Write(byte[] buffer, int offset, int count);

	void WriteByte(byte value);
}
