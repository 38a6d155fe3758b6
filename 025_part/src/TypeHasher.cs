using System;
using System.Collections.Generic;
using System.Reflection;

namespace UJect.Hooking
{
    /// <summary>
    /// A type with the binding flags its members are looked up by, kept once per type unless
    /// caching is turned off.
    /// </summary>
    public class TypeHasher
    {
        private static readonly Dictionary<Type, TypeHasher> cache = new Dictionary<Type, TypeHasher>();

        public readonly Type Type;

        public readonly BindingFlags Flags;

        private TypeHasher(Type type, BindingFlags flags)
        {
            Type = type;
            Flags = flags;
        }

        public static TypeHasher GetCreate<T>(bool disableCaching, BindingFlags flags) => GetCreate(typeof(T), disableCaching, flags);

        public static TypeHasher GetCreate(Type type, bool disableCaching, BindingFlags flags)
        {
            if (disableCaching)
            {
                return new TypeHasher(type, flags);
            }
            lock (cache)
            {
                if (!cache.TryGetValue(type, out TypeHasher hasher))
                {
                    hasher = new TypeHasher(type, flags);
                    cache[type] = hasher;
                }
                return hasher;
            }
        }
    }
}
