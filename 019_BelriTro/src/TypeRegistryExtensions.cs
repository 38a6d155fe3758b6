/// <summary>
/// Registers a codec keyed by the codec's own runtime class, so a second codec of the same class
/// throws.
/// </summary>
internal static class TypeRegistryExtensions
{
	public static void RegisterValue(this TypeRegistry registry, IBinaryCodec codec)
	{
		registry.Register(codec.GetType(), codec);
	}
}
