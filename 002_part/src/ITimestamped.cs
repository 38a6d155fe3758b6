/*
 * Contract exposing a single read-only DateTime timestamp.
 */
using System;

public interface ITimestamped
{
    DateTime Timestamp { get; }
}
