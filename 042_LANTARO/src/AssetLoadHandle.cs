/// <summary>
/// An asynchronous load: a promise of the loaded value.
/// </summary>
public class AssetLoadHandle<T> : GenericPromise<T>
{
}
