/// <summary>
/// The promise Bindings settles on the main thread once the promise it stands for has settled.
/// </summary>
public class CompletionPromise<T> : GenericPromise<T>
{
}
