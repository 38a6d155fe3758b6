/// <summary>
/// Typed form of IHandleSource2, returned by IAsyncHandle&lt;T&gt;.Source.
/// </summary>
public interface IHandleSource<T> : IHandleSource2
{
}
