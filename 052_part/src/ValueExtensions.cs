using System;

public static class ValueExtensions
{
    /// <summary>
    /// Struct and enum constraints keep reference types out of these helpers.
    /// </summary>
    public static T GetStruct<T>(this IDataContext context) where T : struct
    {
        return default(T);
    }

    public static void SetStruct<T>(this IDataContext context, T value) where T : struct
    {
    }

    public static T GetEnum<T>(this IDataContext context) where T : Enum
    {
        return default(T);
    }

    public static void SetEnum<T>(this IDataContext context, T value) where T : Enum
    {
    }

    /// <summary>
    /// Non-generic overload for callers that only know the enum type at runtime.
    /// </summary>
    public static Enum GetEnum(this IDataContext context)
    {
        return null;
    }

    public static void SetEnumValue(this IDataContext context, Enum value)
    {
    }
}
