/*
 * Bit flags for material channels; each value is a distinct power of two, so the values combine.
 */
using System;

[Flags]
public enum MaterialFlags
{
    ALBEDO = 1,
    EMISSIVE = 2,
    SPECULAR = 4,
    HOLOGRAPHIC = 8
}
