/*
 * Builds the service container of one world. Start creates each object-model service and registers
 * it in a ServiceRegistry, some under a base type as well, then adds each world system that
 * implements IReferenceInitializer under its own type. After that it fills the [Inject] fields of
 * five services by reflection and calls Inject with a BindingPipeline and the context. TryResolve
 * answers World requests itself before asking the registry, so the world needs no registration.
 */
using System;
using System.Reflection;
using Unity.Entities;

/// <summary>
/// The object-model services of one world: the world itself (not owned: disposing the context
/// leaves it), the transform scope, the registries, lookups and physics, and the world's systems
/// that take references. Start registers them, fills their [Inject] fields, then runs the setup
/// phases (IReferenceInitializer among them) once.
/// </summary>
public sealed class SystemUpdateContext : IServiceResolver, IDisposable
{
	private readonly ServiceRegistry registry = new ServiceRegistry(new ServiceKey(typeof(SystemUpdateContext), null), new ContainerOptions());

	private readonly Unity.Entities.World world;

	private SystemUpdateContext(Unity.Entities.World world)
	{
		this.world = world;
	}

	public T GetService<T>()
	{
		// A type that resolves to nothing gives default, which is null for a class, so callers
		// must check the result.
		return TryResolve(typeof(T), out object service) ? (T)service : default(T);
	}

	public bool TryResolve(Type type, out object instance)
	{
		if (type == typeof(Unity.Entities.World))
		{
			instance = world;
			return true;
		}
		return registry.TryResolve(type, out instance);
	}

	public static SystemUpdateContext Start(Unity.Entities.World world)
	{
		var context = new SystemUpdateContext(world);
		ServiceRegistry services = context.registry;
		services.Register(typeof(ResourceScope), new ResourceScope());
		services.Register(typeof(ComponentLoader), new ComponentLoader());
		services.Register(typeof(BatchState), new BatchState());
		services.Register(typeof(BufferHandle), new BufferHandle());
		services.Register(typeof(AccessRuleSet), new AccessRuleSet());
		services.Register(typeof(TypeRegistry), new TypeRegistry());
		services.Register(typeof(ReferenceRegistry2), new ReferenceRegistry2());
		services.Register(typeof(KeyedValueStore), new KeyedValueStore());
		// One NativeLookupBuffer answers for both its own type and ArchetypeBuffer, so both
		// lookups reach the same state; the relay and physics below are shared the same way.
		var lookup = new NativeLookupBuffer();
		services.Register(typeof(NativeLookupBuffer), lookup);
		services.Register(typeof(ArchetypeBuffer), lookup);
		var relay = new EventRelay();
		services.Register(typeof(EventRelay), relay);
		services.Register(typeof(ComponentTypeCache), relay);
		services.Register(typeof(ObjectTypeLookupSystem), new ObjectTypeLookupSystem());
		var physics = new SplinePhysicsSystem();
		services.Register(typeof(SplinePhysicsSystem), physics);
		services.Register(typeof(ColliderCache), physics);
		services.Register(typeof(OverlapQuerySystem), new OverlapQuerySystem());
		services.Register(typeof(EntityCacheHost), new EntityCacheHost());
		foreach (ComponentSystemBase system in world.Systems)
		{
			if (system is IReferenceInitializer)
			{
				services.Register(system.GetType(), system);
			}
		}
		// Only these five get their fields injected, and only after every service and system is
		// registered, so an [Inject] field can point at any of them; a field whose type resolves
		// to nothing keeps its value.
		foreach (Type type in new[] { typeof(KeyedValueStore), typeof(NativeLookupBuffer), typeof(ObjectTypeLookupSystem), typeof(SplinePhysicsSystem), typeof(EntityCacheHost) })
		{
			services.TryResolve(type, out object service);
			context.InjectFields(service);
		}
		services.Inject(new BindingPipeline(), context);
		return context;
	}

	private void InjectFields(object service)
	{
		foreach (FieldInfo field in service.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
		{
			if (field.GetCustomAttribute<InjectAttribute>() != null && TryResolve(field.FieldType, out object value))
			{
				field.SetValue(service, value);
			}
		}
	}

	public void Dispose()
	{
		registry.Dispose();
	}
}
