/*
 * Typed get and set helpers over IDataContext, where each getter calls Read with a StoreKey for
 * the type and then takes the result from Source.Value, so a getter depends on Read having filled
 * Source.
 */
using System;

public static partial class ValueExtensions
{
    public static T GetStruct<T>(this IDataContext context) where T : struct
    {
        context.Read(new StoreKey(typeof(T)));
        // If Source.Value is null or of another type, this returns default(T), for example 0 for
        // an int.
        return context.Source.Value is T value ? value : default(T);
    }

    public static void SetStruct<T>(this IDataContext context, T value) where T : struct
    {
        context.Write(new StoreValue(value));
    }

    public static T GetEnum<T>(this IDataContext context) where T : Enum
    {
        context.Read(new StoreKey(typeof(T)));
        return context.Source.Value is T value ? value : default(T);
    }

    public static void SetEnum<T>(this IDataContext context, T value) where T : Enum
    {
        context.Write(new StoreValue(value));
    }

    public static Enum GetEnum(this IDataContext context)
    {
        context.Read(new StoreKey(context.ItemType));
        // Unlike the generic getters, this cast throws InvalidCastException when Source.Value is
        // not an Enum, and null passes through as null.
        return (Enum)context.Source.Value;
    }

    public static void SetEnumValue(this IDataContext context, Enum value)
    {
        context.Write(new StoreValue(value));
    }
}
