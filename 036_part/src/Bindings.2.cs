public static partial class Bindings
{
	/// <summary>
	/// Adapts a resolved Promise&lt;T&gt; into a CompletionPromise&lt;T&gt; through the OnResolved
	/// override.
	/// </summary>
	private class BindingAdapter<T> : ThreadPromise<Promise<T>, CompletionPromise<T>>
	{
		protected override void OnResolved(Promise<T> resolvedPromise)
		{
		}
	}
}
