public static partial class Bindings
{
	private class BindingAdapter<T> : ThreadPromise<GenericPromise<T>, CompletionPromise<T>>
	{
		public BindingAdapter(GenericPromise<T> pendingPromise, CompletionPromise<T> mainThreadPromise) : base(pendingPromise, mainThreadPromise)
		{
		}

		protected override void OnResolved(GenericPromise<T> resolvedPromise)
		{
			// Chains onto the pending promise so that its value resolves, and its failure rejects,
			// the mainThreadPromise inherited from the base class.
			resolvedPromise.Done(value => mainThreadPromise.Resolve(value)).Catch(mainThreadPromise.Reject);
		}
	}
}
