/*
 * Holds service instances keyed by type and moves them through binding, injection, phased
 * initialization and start. Register records an instance and adds it to the tracked disposables
 * once per distinct instance. Inject handles only services not yet marked as injected, so a later
 * call after new registrations processes just the newcomers. InjectServices stores the resolver in
 * a field that InitializeServices reads when it builds each phase's ReferenceRegistry, so
 * injection must run before initialization. Dispose disposes the tracked instances and then
 * forgets every registration and injection mark.
 */
using System;
using System.Collections.Generic;
using Unity.Profiling;

internal class ServiceRegistry : IServiceResolver, IDisposable {
    private static readonly ProfilerMarker RegisterMarker;
    private static readonly ProfilerMarker BindMarker;
    private static readonly ProfilerMarker InjectMarker;
    private static readonly ProfilerMarker InitializeMarker;
    private static readonly ProfilerMarker DisposeMarker;
    private static readonly Logger Log;
    private readonly ContainerOptions options;
    /// <summary>
    /// Several types may map to one instance, for example a service and the interfaces the pipeline
    /// bound it to.
    /// </summary>
    private readonly Dictionary<Type, object> instances;
    /// <summary>
    /// Instances that have already gone through Inject; Services() leaves them out.
    /// </summary>
    private readonly HashSet<object> injected;
    private readonly DisposableScope disposables;
    private readonly ServiceKey key;

    public ServiceRegistry(ServiceKey key, ContainerOptions options) {
        this.key = key;
        this.options = options;
        instances = new Dictionary<Type, object>();
        injected = new HashSet<object>();
        disposables = new DisposableScope();
    }

    public void Dispose() { DisposeServices(); }
    public void Register(Type serviceType, object instance) {
        // The ContainsValue check runs before the assignment, so an instance already held under
        // another type is not added to disposables a second time.
        if (instance is IDisposable disposable && !instances.ContainsValue(instance)) { disposables.Add(disposable); }
        // Replaces any earlier instance for this type, but the replaced instance stays in
        // disposables.
        instances[serviceType] = instance;
    }
    public bool TryResolve(Type type, out object instance) { return instances.TryGetValue(type, out instance); }
    private void RegisterType(Type serviceType, Type implementationType) { RegisterType(serviceType, implementationType, null); }
    private void RegisterType(Type serviceType, Type implementationType, Type ownerType) {
        // A null, abstract or interface implementation type is logged and skipped, and nothing is
        // registered.
        if (!TryGetServiceKey(implementationType, ownerType, out ServiceKey serviceKey, out string error)) {
            Logger.Write("ServiceRegistry: " + error);
            return;
        }
        // Activator.CreateInstance uses the public parameterless constructor of the key's
        // implementation type.
        Register(serviceType, Activator.CreateInstance(serviceKey.ImplementationType));
    }
    /// <summary>
    /// Entry point that runs binding, injection and initialization over every registered service
    /// using the given pipeline and resolver. A service goes through the phases once, however often
    /// Inject runs.
    /// </summary>
    public void Inject(BindingPipeline pipeline, IServiceResolver resolver) {
        // Must come first, because it sets the resolver field that the phase contexts read.
        InjectServices(pipeline, resolver);
        InitializeServices(pipeline);
        // Services() is computed again here, so interface bindings added during injection are
        // included, and they point to the same instances.
        foreach (object service in Services()) { injected.Add(service); }
    }
    /// <summary>
    /// Runs the setup phases in InitPhase order (InitInternal, InitReferences, InitExternal,
    /// PostInit), then starts the services.
    /// </summary>
    private void InitializeServices(BindingPipeline pipeline) {
        // Each phase gets its own context. A service whose Phase is InitInternal | PostInit (9) is
        // initialized twice, at phase 1 and phase 8, because 9&1 and 9&8 are nonzero.
        foreach (InitPhase phase in new[] { InitPhase.InitInternal, InitPhase.InitReferences, InitPhase.InitExternal, InitPhase.PostInit }) {
            ReferenceRegistry context = new ReferenceRegistry(instances, resolver, key, phase);
            foreach (object service in Services()) {
                if (service is IInitializable initializable && (initializable.Phase & phase) != 0) { initializable.Initialize(context); }
                // For the same service, reference and post initializers run after its Initialize
                // call, not in place of it.
                if (phase == InitPhase.InitReferences && service is IReferenceInitializer references) { references.InitReferences(context); }
                if (phase == InitPhase.PostInit && service is IPostInitializer post) { post.PostInitialize(context); }
            }
        }
        // Start runs only after every phase has finished for all services in this batch.
        foreach (object service in Services()) {
            if (service is IStartable startable) { startable.Start(); }
        }
    }
    /// <summary>
    /// Binds each new service also under the interfaces the pipeline binds it to, lets binding
    /// handlers add their own, then hands IInjectable services their dependencies.
    /// </summary>
    private void InjectServices(BindingPipeline pipeline, IServiceResolver resolver) {
        this.resolver = resolver;
        foreach (object service in Services()) {
            foreach (Type type in service.GetType().GetInterfaces()) {
                // An interface that is already mapped keeps its instance. If two services
                // implement one interface, the first one enumerated binds it, provided the
                // pipeline accepts it with no tags.
                if (!instances.ContainsKey(type) && pipeline.TryBind(type, service.GetType(), Array.Empty<string>())) { instances[type] = service; }
            }
        }
        // One shared context in the Uninitialized phase serves both the Bind and the Inject calls.
        ReferenceRegistry context = new ReferenceRegistry(instances, resolver, key, InitPhase.Uninitialized);
        foreach (object service in Services()) {
            if (service is IBindingHandler binder) { binder.Bind(context); }
        }
        // Every Bind call has finished before the first Inject call.
        foreach (object service in Services()) {
            if (service is IInjectable injectable) { injectable.Inject(context); }
        }
    }
    private void DisposeServices() {
        // Tracked disposables are disposed first; the maps are then emptied so that a later Inject
        // starts from nothing.
        disposables.Dispose();
        instances.Clear();
        injected.Clear();
    }
    /// <summary>
    /// Copies the keys so callers can keep enumerating while instances gains new entries.
    /// </summary>
    private System.Collections.Generic.IEnumerable<Type> GetRegisteredTypes() { return new List<Type>(instances.Keys); }
    /// <summary>
    /// The registered services not yet injected, each once, in registration order.
    /// </summary>
    private List<object> Services() {
        List<object> services = new List<object>();
        foreach (Type type in GetRegisteredTypes()) {
            object service = instances[type];
            // An instance held under several types, such as a class and its bound interface,
            // appears only once.
            if (!injected.Contains(service) && !services.Contains(service)) { services.Add(service); }
        }
        return services;
    }
    private static bool TryGetServiceKey(Type implementationType, Type ownerType, out ServiceKey key, out string error) {
        key = default(ServiceKey);
        error = null;
        // For example, typeof(IDisposable) or an abstract base class fails here.
        if (implementationType == null || implementationType.IsAbstract || implementationType.IsInterface) {
            error = "no service key for " + (implementationType == null ? "a missing type" : implementationType + ", which can't be created");
            return false;
        }
        // Without an owner, the implementation type owns itself.
        key = new ServiceKey(implementationType, ownerType ?? implementationType);
        return true;
    }
    private IServiceResolver resolver;
}
