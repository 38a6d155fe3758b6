using System;
using BelriTro.Core.Creation;
using UnityEngine;

/// <summary>
/// Palette view described by offset, length, stride and scale, with Default and Empty shared
/// instances.
/// </summary>
public class ColorPalette
{
    public static ColorPalette Default => null;

    public static ColorPalette Empty => null;

    /// <summary>
    /// Readonly, so a palette keeps its index for its whole lifetime.
    /// </summary>
    public readonly int Index;

    private static ColorPalette defaultPalette;

    private static ColorPalette emptyPalette;

    private readonly int offset;

    private readonly int length;

    private readonly int stride;

    private readonly float scale;

    public int Count
    {
        get
        {
            return 0;
        }
    }

    /// <summary>
    /// Maps a color to its slot within this palette.
    /// </summary>
    public int IndexOfColor(Color color)
    {
        return 0;
    }

    public Color ToPaletteColor(Color color)
    {
        return default;
    }

    /// <summary>
    /// Reads the color stored at a slot.
    /// </summary>
    public Color GetColorAt(int index)
    {
        return default;
    }
}
