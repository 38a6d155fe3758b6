/*
 * When enabled, rents a payload for the channel from one shared static buffer and disposes that
 * lease on Dispose; disabled guards hold a default lease.
 */
using System;

public readonly struct ScopeGuard : IDisposable
{
  private static readonly ValueBuffer<LogPayload> _buffer;

  private readonly ValueBuffer<LogPayload>.BufferLease _lease;

  internal ScopeGuard(in LogChannel channel, bool enabled)
  {
    _lease = enabled ? _buffer.Rent(new LogPayload(channel)) : default(ValueBuffer<LogPayload>.BufferLease);
  }

  static ScopeGuard()
  {
    _buffer = new ValueBuffer<LogPayload>();
  }

  public void Dispose()
  {
    _lease.Dispose();
  }
}
