/*
 * Disposable handle exposing its value as two 64-bit halves, LowBits and HighBits.
 */
using System;

public interface INativeHandle : IDisposable
{
	// Properties
	ulong LowBits { get; }

	ulong HighBits { get; }
}
