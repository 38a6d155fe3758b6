using Il2CppDummyDll;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
[Token(Token = "0x2000010")]
public class ListPromise<T> : GenericPromise<List<T>> {
	/// <summary>
	/// Resolves with the values of all the given promises, in their order, once each has resolved.
	/// </summary>
	public ListPromise(IReadOnlyList<IPromise<T>> promises) {
		new PromiseAggregator(promises)
			.Done(() => {
				var values = new List<T>();
				foreach (IPromise<T> promise in promises) {
					promise.Done(values.Add);
				}
				Resolve(values);
			})
			.Catch(HandleRejection);
	}
	[Token(Token = "0x600001D")]
	private void HandleRejection(string error) {
		Reject(error);
	}
}
