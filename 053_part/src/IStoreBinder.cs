/*
 * Accepts a typed store of struct values, with optional context.
 */
using System.Runtime.InteropServices;

public interface IStoreBinder
{
	void BindStore<TKey, T>(IValueStore<TKey, T> store, [Optional] object context) where T : struct;
}
