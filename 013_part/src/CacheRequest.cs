/// <summary>
/// Bundles a cache key, a cache handle, a label and a start and end asset key into one value; the
/// constructor sets each readonly field once, and none can change afterwards.
/// </summary>
internal struct CacheRequest
{
    public CacheRequest(CacheKey key, CacheHandle handle, string label, AssetKey start, AssetKey end)
    {
        this.Key = key;
        this.Handle = handle;
        this.Label = label;
        this.Start = start;
        this.End = end;
    }

    public readonly CacheKey Key;

    public readonly CacheHandle Handle;

    public readonly string Label;

    public readonly AssetKey Start;

    public readonly AssetKey End;
}
