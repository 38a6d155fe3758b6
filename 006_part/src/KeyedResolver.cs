/// <summary>
/// Base for turning a KeyGraph of TKey into a TOut result.
/// </summary>
public abstract class KeyedResolver<TKey, TOut>
{
	public abstract TOut Resolve(KeyGraph<TKey> graph);
}
