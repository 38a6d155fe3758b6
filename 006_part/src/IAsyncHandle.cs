/*
 * Typed handle whose Completion and Source hide the untyped base members.
 */
using System.Threading.Tasks;
using JetBrains.Annotations;

public interface IAsyncHandle<T> : IAsyncHandleBase
{
	[NotNull]
	new Task<T> Completion { get; }

	[NotNull]
	new IHandleSource<T> Source { get; }
}
