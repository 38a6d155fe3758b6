using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Where the pictures named by URL come from. The image service can't be reached from here, so a
/// folder on this machine stands in for it: a URL's picture is the file named by the URL's last
/// segment under Root ("Images" beside the program unless set). Textures keep no pixels, so only a
/// PNG's size is read.
/// </summary>
public class TextureSource
{
	private static readonly byte[] PngSignature = { 137, 80, 78, 71, 13, 10, 26, 10 };

	public static TextureSource Shared { get; } = new TextureSource();

	public string Root { get; set; } = Path.Combine(AppContext.BaseDirectory, "Images");

	/// <summary>
	/// The URL's picture, its longest edge brought down to size (a square of the shorter edge when
	/// cropped); null, with the reason, when there is none or it is no PNG.
	/// </summary>
	public Texture2D Load(string url, int size, bool cropSquare, out string error)
	{
		string name = url.Split('?')[0];
		string file = Path.Combine(Root, name.Substring(name.LastIndexOf('/') + 1));
		var header = new byte[24];
		if (!File.Exists(file))
		{
			error = "No picture at " + url;
			return null;
		}
		using (FileStream stream = File.OpenRead(file))
		{
			if (stream.Read(header, 0, header.Length) < header.Length || !header.AsSpan(0, 8).SequenceEqual(PngSignature))
			{
				error = "Not a PNG picture: " + url;
				return null;
			}
		}
		float width = header[16] << 24 | header[17] << 16 | header[18] << 8 | header[19];
		float height = header[20] << 24 | header[21] << 16 | header[22] << 8 | header[23];
		if (cropSquare)
		{
			width = height = Math.Min(width, height);
		}
		float scale = Math.Min(1f, size / Math.Max(width, height));
		error = null;
		return new Texture2D((int)Math.Round(width * scale), (int)Math.Round(height * scale));
	}
}
