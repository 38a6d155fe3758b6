/*
 * Disposable handle exposing a completion task and a source, both annotated not null.
 */
using System;
using System.Threading.Tasks;
using JetBrains.Annotations;

public interface IAsyncHandleBase : IDisposable
{
	[NotNull]
	Task Completion { get; }

	[NotNull]
	IHandleSource2 Source { get; }
}
