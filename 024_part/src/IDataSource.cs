/*
 * Disposable source whose single method, OpenSequence, returns a BufferSequence.
 */
using System;

public interface IDataSource : IDisposable
{
	// Methods
	BufferSequence OpenSequence();
}
