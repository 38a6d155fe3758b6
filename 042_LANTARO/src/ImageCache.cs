using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The cache of loaded pictures: one texture per URL, size and crop, shared by every image that
/// holds a handle to it, and destroyed when the last handle is released.
/// </summary>
public class ImageCache
{
	private static readonly Dictionary<string, Entry> entries = new Dictionary<string, Entry>();

	/// <summary>
	/// A handle to the picture of the URL, loaded from the source unless cached; loaded or failed
	/// is called before this returns.
	/// </summary>
	public static CachedImageHandle Request(TextureSource source, string url, int size, bool cropSquare,
		Action<Texture2D> loaded, Action<CachedImageHandle, string> failed)
	{
		string key = url + "|" + size + "|" + cropSquare;
		var handle = new CachedImageHandle(key);
		if (!entries.TryGetValue(key, out Entry entry) || entry.Texture == null)
		{
			Texture2D texture = source.Load(url, size, cropSquare, out string error);
			if (texture == null)
			{
				failed(handle, error);
				return handle;
			}
			entry = new Entry { Texture = texture };
			entries[key] = entry;
		}
		entry.Handles++;
		handle.Texture = entry.Texture;
		loaded(entry.Texture);
		return handle;
	}

	private class Entry
	{
		public Texture2D Texture;

		public int Handles;
	}

	/// <summary>
	/// One image's hold on a cached picture.
	/// </summary>
	public class CachedImageHandle
	{
		private readonly string key;

		public Texture2D Texture { get; internal set; }

		internal CachedImageHandle(string key)
		{
			this.key = key;
		}

		public void Release()
		{
			if (Texture == null || !entries.TryGetValue(key, out Entry entry))
			{
				return;
			}
			Texture = null;
			if (--entry.Handles == 0)
			{
				entries.Remove(key);
				UnityEngine.Object.Destroy(entry.Texture);
			}
		}
	}
}
