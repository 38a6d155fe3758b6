using System;
using BelriTro.Core.Creation;
using UnityEngine;

/// <summary>
/// Palette view described by offset, length, stride and scale, with Default and Empty shared
/// instances.
/// </summary>
public class ColorPalette
{
    /// <summary>
    /// The engine's named colours: white, black, grey, red, green, blue, yellow, cyan and magenta.
    /// </summary>
    public static ColorPalette Default => defaultPalette ??= new ColorPalette(0, new[]
    {
        new Color(1f, 1f, 1f, 1f), new Color(0f, 0f, 0f, 1f), new Color(0.5f, 0.5f, 0.5f, 1f),
        new Color(1f, 0f, 0f, 1f), new Color(0f, 1f, 0f, 1f), new Color(0f, 0f, 1f, 1f),
        new Color(1f, 0.92156863f, 0.015686275f, 1f), new Color(0f, 1f, 1f, 1f), new Color(1f, 0f, 1f, 1f)
    }, 0, 9, 1, 1f);

    /// <summary>
    /// A palette with no colours; its index is -1.
    /// </summary>
    public static ColorPalette Empty => emptyPalette ??= new ColorPalette(-1, Array.Empty<Color>(), 0, 0, 1, 1f);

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

    /// <summary>
    /// The colour table the palette views.
    /// </summary>
    private readonly Color[] colors;

    /// <summary>
    /// A palette of length colours of the table, from offset on and stride entries apart, each
    /// with its red, green and blue scaled by scale.
    /// </summary>
    public ColorPalette(int index, Color[] colors, int offset, int length, int stride, float scale)
    {
        Index = index;
        this.colors = colors;
        this.offset = offset;
        this.length = length;
        this.stride = stride;
        this.scale = scale;
    }

    public int Count
    {
        get
        {
            return length;
        }
    }

    /// <summary>
    /// Maps a color to its slot within this palette: the slot of the nearest colour (by red, green
    /// and blue), -1 when the palette is empty.
    /// </summary>
    public int IndexOfColor(Color color)
    {
        int nearest = -1;
        float nearestDistance = float.MaxValue;
        for (int i = 0; i < length; i++)
        {
            Color slot = GetColorAt(i);
            float dr = slot.r - color.r, dg = slot.g - color.g, db = slot.b - color.b;
            float distance = dr * dr + dg * dg + db * db;
            if (distance < nearestDistance)
            {
                nearest = i;
                nearestDistance = distance;
            }
        }
        return nearest;
    }

    /// <summary>
    /// The palette's colour nearest the given one; the colour itself when the palette is empty.
    /// </summary>
    public Color ToPaletteColor(Color color)
    {
        int index = IndexOfColor(color);
        return index < 0 ? color : GetColorAt(index);
    }

    /// <summary>
    /// Reads the color stored at a slot.
    /// </summary>
    public Color GetColorAt(int index)
    {
        Color color = colors[offset + index * stride];
        return new Color(color.r * scale, color.g * scale, color.b * scale, color.a);
    }
}
