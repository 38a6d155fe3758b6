/*
 * Checks the colour helpers: an HSV remap over full ranges returns the input colour while narrower
 * ranges squeeze saturation and value into them, a palette finds the slot of the nearest colour,
 * the shape colour lookup knows some base colours, and a material entry matches another only after
 * copying it.
 */
using BelriTro.Core.Creation;
using UnityEngine;
using Xunit;

public class CreationColorTests
{
	[Fact]
	public void AFullRemapKeepsAColourAndANarrowerOneMapsIntoItsRange()
	{
		var colour = new Color(0.2f, 0.6f, 0.4f, 1f);
		Color.RGBToHSV(colour, out float h, out float s, out float v);
		var full = new ColorRemap { hue = new Vector2(0f, 1f), saturation = new Vector2(0f, 1f), value = new Vector2(0f, 1f) };
		var narrow = new ColorRemap { hue = new Vector2(0f, 1f), saturation = new Vector2(0f, 0.2f), value = new Vector2(0.8f, 1f) };

		Color same = full.RemapColor(h, s, v);
		Color.RGBToHSV(narrow.RemapColor(h, s, v), out _, out float ns, out float nv);

		// The fourth argument is the decimal precision, because the colour goes through HSV floats
		// and back.
		Assert.Equal(colour.r, same.r, 4);
		Assert.Equal(colour.g, same.g, 4);
		Assert.Equal(colour.b, same.b, 4);
		Assert.InRange(ns, 0f, 0.2f);
		Assert.InRange(nv, 0.8f, 1f);
		// 0.5 maps to 0.2 + 0.5 × (0.6 − 0.2) = 0.4.
		Assert.Equal(0.4f, narrow.RemapScalar(0.5f, new Vector2(0.2f, 0.6f), false), 4);
		// An input of 2 lands on the top of the range, 0.6, rather than beyond it.
		Assert.Equal(0.6f, narrow.RemapScalar(2f, new Vector2(0.2f, 0.6f), false), 4);
	}

	[Fact]
	public void APaletteFindsTheSlotOfAColourItHolds()
	{
		var table = new[]
		{
			new Color(1f, 0f, 0f, 1f), new Color(0f, 0f, 0f, 1f), new Color(0f, 1f, 0f, 1f),
			new Color(0f, 0f, 0f, 1f), new Color(0f, 0f, 1f, 1f)
		};
		var palette = new ColorPalette(3, table, 0, 3, 2, 1f);

		Assert.Equal(3, palette.Count);
		Assert.Equal(1, palette.IndexOfColor(new Color(0f, 1f, 0f, 1f)));
		// Near-blue is not in the table, yet it gets blue's slot 2, so the lookup goes by
		// closeness.
		Assert.Equal(2, palette.IndexOfColor(new Color(0.1f, 0.1f, 0.9f, 1f)));
		Assert.True(ShapeColorInfo.TryGetColorInfo(new Color(0f, 0f, 1f, 1f), out ShapeColorInfo blue));
		Assert.Equal(new Color(0f, 0f, 1f, 1f), blue.baseColor);
		Assert.False(ShapeColorInfo.TryGetColorInfo(new Color(0.3f, 0.2f, 0.1f, 1f), out _));
	}

	[Fact]
	public void AMaterialEntryMatchesTheOneItCopied()
	{
		var source = new ShapeMaterialInfo { DisplayName = "Metal", ColorUsage = MaterialFlags.ALBEDO | MaterialFlags.SPECULAR, DefaultTextureSize = 2f, MaterialId = new MaterialKey { Id = "0f8fad5b-d9cb-469f-a165-70867728950e" } };
		var copy = new ShapeMaterialInfo();

		// A fresh entry differs from the source until CopyFrom fills it.
		Assert.False(copy.Matches(source));
		copy.CopyFrom(source);
		Assert.True(copy.Matches(source));
	}
}
