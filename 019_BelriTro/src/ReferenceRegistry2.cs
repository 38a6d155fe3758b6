using System.Collections.Generic;
using System.Diagnostics;

public sealed class ReferenceRegistry2 : ComponentBase, IComponentAccessor<ComponentBase>, IColliderRegistry, IReferenceInitializer
{
	private static readonly LogChannel Log;

	private readonly Dictionary<BindingKey, IBinaryCodec> handlers = new();

	private TypeRegistry typeRegistry;

	private ComponentLoader componentLoader;

	public bool IsReady { get; private set; }

	public void Update()
	{
	}

	public void InitReferences(ReferenceRegistry references)
	{
		typeRegistry = references.GetService<TypeRegistry>();
		componentLoader = references.GetService<ComponentLoader>();
		Initialize();
	}

	public void Initialize()
	{
		IsReady = true;
	}

	/// <summary>
	/// A component type's binding key is its type index.
	/// </summary>
	public BindingKey ResolveKey(BindingKey2 key)
	{
		return new BindingKey(Unity.Entities.TypeManager.GetTypeIndex(key.Type));
	}

	public void Register(BindingKey key, IBinaryCodec codec)
	{
		CheckHandler(key, codec.GetType());
		// Dictionary.Add throws on a duplicate key, so each binding key can be registered only
		// once.
		handlers.Add(key, codec);
	}

	/// <summary>
	/// Calls to CheckHandler are compiled away unless BELRITRO_DEBUG_FINDHANDLER is defined, so its
	/// arguments must not carry side effects.
	/// </summary>
	[Conditional("BELRITRO_DEBUG_FINDHANDLER")]
	private void CheckHandler(BindingKey key, System.Type type)
	{
	}

	/// <summary>
	/// Returns false with a null codec when the key has no registered handler.
	/// </summary>
	public bool TryGetValue(BindingKey key, out IBinaryCodec codec)
	{
		return handlers.TryGetValue(key, out codec);
	}

	public ComponentBase GetComponentBase()
	{
		return this;
	}
}
