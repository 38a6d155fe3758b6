/// <summary>
/// The two places a fetch can read from: the server or the cache.
/// </summary>
public enum FetchSource
{
	FetchFromServer,
	FetchFromCache
}
