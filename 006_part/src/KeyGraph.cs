/// <summary>
/// A graph of keys that KeyedResolver turns into one output value.
/// </summary>
public class KeyGraph<TKey>
{
}
