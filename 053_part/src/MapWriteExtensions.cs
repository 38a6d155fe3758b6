/// <summary>
/// Raises a key-changed handler with both values wrapped; a null handler does nothing.
/// </summary>
public static class MapWriteExtensions
{
	public static void SetValue<TKey, T>(this KeyChangedHandler<TKey> handler, TKey key, T oldValue, T newValue) where T : struct
	{
		handler?.Invoke(key, new ComponentHandle(oldValue), new ComponentHandle(newValue));
	}
}
