/*
 * Serializable pairing of a pattern identifier string with a hair texture.
 */
using System;
using UnityEngine;

namespace BelriTro.Avatars
{
	[Serializable]
	public struct AvatarHairPatternOverride
	{
		// Fields
		public string PatternGuid; // 0x0
		public Texture2D Texture; // 0x8
	}
}
