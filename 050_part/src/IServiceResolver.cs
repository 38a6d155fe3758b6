using System;

/// <summary>
/// Looks up an instance by type, returning whether one was found.
/// </summary>
public interface IServiceResolver {
    bool TryResolve(Type type, out object instance);
}
