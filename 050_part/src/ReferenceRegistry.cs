using System;
using System.Collections.Generic;

/// <summary>
/// What a service is handed in each setup phase: the phase, the registry's key, and lookup of the
/// registered services first, then of the outside resolver.
/// </summary>
public sealed class ReferenceRegistry : IServiceDescriptor {
    private readonly IReadOnlyDictionary<Type, object> services;
    private readonly IServiceResolver outer;

    public ReferenceRegistry(IReadOnlyDictionary<Type, object> services, IServiceResolver outer, ServiceKey key, InitPhase phase) {
        this.services = services;
        this.outer = outer;
        Key = key;
        Phase = phase;
    }

    public InitPhase Phase { get; }
    public ServiceKey Key { get; }

    public bool TryResolve(Type type, out object instance) {
        return services.TryGetValue(type, out instance) || outer != null && outer.TryResolve(type, out instance);
    }

    public object Resolve(Type type) {
        TryResolve(type, out object instance);
        return instance;
    }

    public T GetService<T>() { return (T)Resolve(typeof(T)); }
}
