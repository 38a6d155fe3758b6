using System;
using System.Collections.Generic;
using Unity.Profiling;

/// <summary>
/// Holds registered instances by service type and runs injection and initialization over them;
/// disposing it also disposes what it tracks.
/// </summary>
internal class ServiceRegistry : IDisposable {
    private static readonly ProfilerMarker RegisterMarker;
    private static readonly ProfilerMarker BindMarker;
    private static readonly ProfilerMarker InjectMarker;
    private static readonly ProfilerMarker InitializeMarker;
    private static readonly ProfilerMarker DisposeMarker;
    private static readonly Logger Log;
    private readonly ContainerOptions options;
    private readonly Dictionary<Type, object> instances;
    private readonly HashSet<object> injected;
    private readonly DisposableScope disposables;
    private readonly ServiceKey key;

    public void Dispose() { }
    public void Register(Type serviceType, object instance) { }
    private void RegisterType(Type serviceType, Type implementationType) { }
    private void RegisterType(Type serviceType, Type implementationType, Type ownerType) { }
    /// <summary>
    /// Entry point that runs binding, injection and initialization over every registered service
    /// using the given pipeline and resolver.
    /// </summary>
    public void Inject(BindingPipeline pipeline, IServiceResolver resolver) { }
    private void InitializeServices(BindingPipeline pipeline) { }
    private void InjectServices(BindingPipeline pipeline, IServiceResolver resolver) { }
    private void DisposeServices() { }
    private System.Collections.Generic.IEnumerable<Type> GetRegisteredTypes() { return null; }
    /// <summary>
    /// Returns false with an error message when no key can be derived for the implementation and
    /// owner pair.
    /// </summary>
    private static bool TryGetServiceKey(Type implementationType, Type ownerType, out ServiceKey key, out string error) { key = default(ServiceKey); error = null; return false; }
}
