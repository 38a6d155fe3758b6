/*
 * A resolver view that also exposes the current phase, the key and direct resolution.
 */
using System;

public interface IServiceDescriptor : IServiceResolver {
    InitPhase Phase { get; }
    ServiceKey Key { get; }
    object Resolve(Type type);
}
