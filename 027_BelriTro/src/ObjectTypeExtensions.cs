using BelriTro.Components;

/// <summary>
/// Extension helpers for ObjectType; IsValidObjectType reports whether a value counts as a valid
/// type.
/// </summary>
public static class ObjectTypeExtensions
{
    // RVA: 0x6B82050 Offset: 0x6B80E50 VA: 0x186B82050
    public static bool IsValidObjectType(this ObjectType objectType) { return objectType > ObjectType.None && objectType < ObjectType.COUNT; }
}
