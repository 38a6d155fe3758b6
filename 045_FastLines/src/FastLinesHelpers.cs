/*
 * Declares an empty class, a flags enum for line sources and a layers enum.
 */
using System;

public class ByteArrayKeyHelper
{
}

[Flags]
public enum LineSource : uint
{
	MakerPenLines = 1u
}

public enum LineLayers : uint
{
	None = 0u,

	All = uint.MaxValue
}
