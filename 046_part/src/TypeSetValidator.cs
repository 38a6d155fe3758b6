using System;
using System.Collections.Generic;

internal struct TypeSetValidator
{
    private readonly List<Type> types;

    private TypeSetValidator(List<Type> types)
    {
        this.types = types;
    }

    private static readonly ComponentSerializer serializer;

    /// <summary>
    /// Works on the caller's list in place; a null list is a no-op.
    /// </summary>
    public static void ValidateTypes(List<Type> types) => new TypeSetValidator(types).RemoveTypes();

    /// <summary>
    /// Ignores the types currently stored within.
    /// </summary>
    private void RemoveTypes()
    { if (types != null) foreach (var type in types.ToArray()) RemoveType(type); }

    /// <summary>
    /// Determines if a type has been "marked" canonically as having been registered. Warns if it hasn't been.
    /// </summary>
    private bool IsUnregistered(Type type)
    { if (!types.Contains(type)) { WarningLogger.LogWarning($"'{type}' is not registered within the list, because it hasn't been analysed by the canonical method. Defaulting to all TrueTypes...."); return true; } else return false; }

    /// <summary>
    /// Ignores (removes from the internal list) a type.
    /// </summary>
    private void RemoveType(Type type) => types.Remove(type);
}
