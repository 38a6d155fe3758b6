/*
 * Exposes start and end values plus a total duration in seconds.
 */
using Il2CppDummyDll;

public interface ITimingInfo
{
    // Properties
    float StartValue { get; }
    float EndValue { get; }
    double TotalSeconds { get; }
}
