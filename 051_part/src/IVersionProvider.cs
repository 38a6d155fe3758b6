using System;

/// <summary>
/// Supplies the version ordering used when resolving versioned data
/// </summary>
/// <typeparam name="TData">Type of the versioned data</typeparam>
/// <typeparam name="TVersion">Version type</typeparam>
public interface IVersionProvider<TData, TVersion>
{
    /// <summary>
    /// Gets the current version
    /// </summary>
    TVersion GetCurrent();
    /// <summary>
    /// Gets the latest version
    /// </summary>
    TVersion GetLatest();
    /// <summary>
    /// Gets the version that follows the version given
    /// </summary>
    TVersion GetNext(TVersion version);
    /// <summary>
    /// Determines whether one version is newer than the other
    /// </summary>
    bool IsNewer(TVersion candidate, TVersion reference);
}
