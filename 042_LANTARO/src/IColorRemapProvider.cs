/*
 * Looks up colors by id, either as shape color info with optional remapping or as a Color through
 * a Try call, and exposes two remaps.
 */
using BelriTro.Core.Creation;
using UnityEngine;

public interface IColorRemapProvider
{
    ShapeColorInfo GetShapeColor(ColorId colorId, bool applyRemap = true);

    bool TryGetColor(ColorId colorId, out Color color);

    ColorRemap PrimaryRemap { get; }

    ColorRemap SecondaryRemap { get; }
}
