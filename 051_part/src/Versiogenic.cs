using System;
using System.Collections.Generic;

/// <summary>
/// Extension methods for versioned maps
/// </summary>
public static class VersionedMapExtensions
{
    /// <summary>
    /// Turns a versioned map into its read-only form
    /// </summary>
    /// <typeparam name="TDeps">Dependencies passed to each step</typeparam>
    /// <typeparam name="TData">Type of the versioned data</typeparam>
    /// <typeparam name="TVersion">Version type</typeparam>
    /// <param name="map">Map holding the registered steps</param>
    /// <returns>Read-only map built from the registered steps</returns>
    public static ReadOnlyVersionedMap<TDeps, TData, TVersion> ToReadOnly<TDeps, TData, TVersion>(
        this VersionedMap<TDeps, TData, TVersion> map)
        where TDeps : IVersionProvider<TData, TVersion>
    {
        // The dictionary is handed over as is, not copied, so steps added later through the
        // original map also appear in the read-only map.
        return new ReadOnlyVersionedMap<TDeps, TData, TVersion>(map.Versions);
    }
}

/// <summary>
/// A map of the steps registered for each version
/// </summary>
/// <typeparam name="TDeps">Dependencies passed to each step</typeparam>
/// <typeparam name="TData">Type of the versioned data</typeparam>
/// <typeparam name="TVersion">Version type</typeparam>
public readonly partial struct VersionedMap<TDeps, TData, TVersion>
{
    /// <summary>
    /// The step registered for each version
    /// </summary>
    internal readonly Dictionary<TVersion, ResultFactory<TDeps, TData>> Versions;
    internal VersionedMap(Dictionary<TVersion, ResultFactory<TDeps, TData>> versions)
    {
        Versions = versions;
    }

    /// <summary>
    /// Adds a step for the version given
    /// </summary>
    /// <param name="version">The version the step belongs to</param>
    /// <param name="step">The step to register</param>
    /// <returns>Self with new step added</returns>
    public VersionedMap<TDeps, TData, TVersion> Add(TVersion version,
        ResultFactory<TDeps, TData> step)
    {
        // Dictionary.Add throws on a version already registered, so each version holds at most one
        // step; a null version key also throws. On a default struct, where Versions is null, this
        // call fails.
        Versions.Add(version, step);
        // Returning the struct copy still shares the same dictionary, so chained Add calls all
        // register into one map.
        return this;
    }

    /// <summary>
    /// Adds a step that doesn't require dependencies
    /// </summary>
    /// <param name="version">The version the step belongs to</param>
    /// <param name="step">The step to register</param>
    /// <returns>Self with new step added</returns>
    public VersionedMap<TDeps, TData, TVersion> Add(TVersion version, DataCallback<TData> step)
    {
        // The callback is held in a runner so that its Apply method can be stored in the same
        // dictionary as steps that take dependencies.
        PhaseRunner runner = new PhaseRunner
        {
            phase = step
        };
        // Same duplicate-version rule as the other Add: a second step for one version throws.
        Versions.Add(version, runner.Apply);
        return this;
    }

    private sealed partial class PhaseRunner
    {
        public DataCallback<TData> phase;
    }
}

/// <summary>
/// Creates optional values
/// </summary>
public static class OptionalValueFactory
{
    /// <summary>
    /// Creates an optional value
    /// </summary>
    /// <param name="value">The value held</param>
    /// <param name="hasValue">Whether a value is present</param>
    /// <typeparam name="T">The type</typeparam>
    public static OptionalValue<T> Of<T>(in T value, bool hasValue)
    {
        // HasValue is not checked against the value, so a caller passing false still gets whatever
        // value was supplied.
        return new OptionalValue<T>(value, hasValue);
    }
}

/// <summary>
/// A value that may be absent
/// </summary>
/// <typeparam name="T">The type of the value</typeparam>
public readonly struct OptionalValue<T>
{
    /// <summary>
    /// The value held
    /// </summary>
    public readonly T Value;

    /// <summary>
    /// Whether a value is present
    /// </summary>
    public readonly bool HasValue;
    /// <summary>
    /// The value is taken by in reference to avoid copying large structs on the way in; it is
    /// copied once into the field.
    /// </summary>
    internal OptionalValue(in T value, bool hasValue)
    {
        Value = value;
        HasValue = hasValue;
    }
}
