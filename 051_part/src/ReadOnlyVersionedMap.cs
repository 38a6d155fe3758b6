using System;
using System.Collections.Generic;

/// <summary>
/// Read-only map of the steps registered for each version
/// </summary>
/// <typeparam name="TDeps">Dependencies passed to each step</typeparam>
/// <typeparam name="TData">Type of the versioned data</typeparam>
/// <typeparam name="TVersion">Version type</typeparam>
public readonly struct ReadOnlyVersionedMap<TDeps, TData, TVersion> where TDeps : IVersionProvider<TData, TVersion>
{
    /// <summary>
    /// The step registered for each version
    /// </summary>
    private readonly IReadOnlyDictionary<TVersion, ResultFactory<TDeps, TData>> Versions;
    internal ReadOnlyVersionedMap(IReadOnlyDictionary<TVersion, ResultFactory<TDeps, TData>> versions)
    {
        // Only the reference is kept; the map reflects any later change to the underlying
        // dictionary.
        Versions = versions;
    }

    /// <summary>
    /// Resolves the data against the registered steps from the version given
    /// </summary>
    /// <param name="deps">Dependencies passed to each step</param>
    /// <param name="data">Data to resolve</param>
    /// <param name="version">Version the data was stored with</param>
    public Result<TVersion, Empty> Resolve(TDeps deps, TData data, TVersion version)
    {
        // Steps run in version order, each newer than the last, up to the latest version.
        TVersion latest = deps.GetLatest();
        while (deps.IsNewer(latest, version))
        {
            version = deps.GetNext(version);
            if (Versions.TryGetValue(version, out ResultFactory<TDeps, TData> step) && step(deps, data).TryGetErr(out Empty error))
            {
                return Result<TVersion, Empty>.FromError(error);
            }
        }
        return Result<TVersion, Empty>.FromValue(version);
    }

    /// <summary>
    /// Creates an empty map to which steps can be added
    /// </summary>
    public static VersionedMap<TDeps, TData, TVersion> Empty()
    {
        // Every call creates its own dictionary, so maps built from separate calls never share
        // steps.
        return new VersionedMap<TDeps, TData, TVersion>(new Dictionary<TVersion, ResultFactory<TDeps, TData>>());
    }
}
