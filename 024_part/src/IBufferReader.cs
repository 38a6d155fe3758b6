/*
 * Disposable reader contract with two state flags and the MoveNext, HasMore and Rewind stepping
 * methods.
 */
using System;

public interface IBufferReader : IDisposable
{
	// Properties
	bool CanRead { get; }

	bool IsOpen { get; }

	// Methods
	bool MoveNext();

	bool HasMore();

	void Rewind();
}
