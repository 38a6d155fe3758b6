/*
 * Abstract base for codecs that declare the type they handle and move raw bytes between spans and
 * message reader or writer structs passed by reference.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using Il2CppDummyDll;

public abstract class BinarySerializer : IBinaryCodec
{
	public abstract Type ValueType { get; }

	public abstract void Write(ref MessageReaderRef reader, Span<byte> value);

	public abstract void Read(ref MessageWriterRef writer, ReadOnlySpan<byte> value);
}
