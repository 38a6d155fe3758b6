/*
 * Declares a disposable service container that registers instances by type, resolves through value
 * factories (optionally by key), validates, and opens disposable scopes.
 */
using System;

public interface IServiceContainer : IDisposable {
    IServiceDescriptor this[ServiceKey key] { get; }
    ServiceKey Key { get; }
    void Register(Type serviceType, object instance);
    bool TryResolve(Type serviceType, ValueFactory<object> factory);
    bool TryResolve(Type serviceType, ValueFactory<object> factory, ServiceKey key);
    void Clear();
    void Validate();
    IDisposable CreateScope();
}
