using System;

/// <summary>
/// The embodied objects' resources: the transforms of their entities.
/// </summary>
public sealed class ResourceScope : IDisposable
{
	public TransformBatch Transforms { get; } = new TransformBatch();

	public void Dispose()
	{
		Transforms.Dispose();
	}
}
