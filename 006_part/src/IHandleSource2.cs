/// <summary>
/// What an async handle comes from; IAsyncHandleBase.Source returns it.
/// </summary>
public interface IHandleSource2
{
}
