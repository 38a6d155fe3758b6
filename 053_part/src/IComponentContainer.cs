/*
 * Describes a disposable, named, indexed container of a layout that attaches through a store
 * binder.
 */
using System;
using System.Runtime.InteropServices;

public interface IComponentContainer : IDisposable
{
	string Name { get; }

	Type ComponentType2 { get; }

	IMetadata Metadata { get; }

	IChunkLayout Element { get; }

	int Index { get; }

	void Attach(IStoreBinder binder, [Optional] object context);
}
