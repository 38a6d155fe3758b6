/*
 * Surface info extended with a shape type and a flag that reports whether a shape is present.
 */
using System;

public interface SampleFilter : ISurfaceInfo, IDisposable
{
	ShapeType Shape { get; }

	bool HasShape { get; }
}
