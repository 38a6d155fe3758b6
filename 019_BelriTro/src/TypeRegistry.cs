/*
 * Maps a System.Type to one IBinaryCodec. Register uses Dictionary.Add, so registering the same
 * type twice throws, and TryGetValue returns false for an unknown type.
 */
using System.Collections.Generic;

internal sealed class TypeRegistry : IColliderRegistry
{
	private static readonly LogChannel Log;

	private readonly Dictionary<System.Type, IBinaryCodec> codecs = new();

	public void Update()
	{
	}

	public void Register(System.Type type, IBinaryCodec codec)
	{
		codecs.Add(type, codec);
	}

	public bool TryGetValue(System.Type type, out IBinaryCodec codec)
	{
		return codecs.TryGetValue(type, out codec);
	}
}
