/*
 * A read-only view of a path's start, end and current positions, and whether it is paused or
 * looping.
 */
using Il2CppDummyDll;

public interface IAgentPath
{
    // Properties
    IPosition StartPosition { get; }
    IPosition EndPosition { get; }
    IPosition CurrentPosition { get; }
    bool IsPaused { get; }
    bool IsLooping { get; }
}
