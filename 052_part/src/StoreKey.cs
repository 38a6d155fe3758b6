using System;

/// <summary>
/// Asks a data context for its value as the given type.
/// </summary>
public readonly struct StoreKey
{
    public readonly Type Type;

    public StoreKey(Type type)
    {
        Type = type;
    }
}
