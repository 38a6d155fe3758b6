/*
 * Delegate that maps any object to a string name.
 */
using BelriTro.NoEngine.Common.Runtime;

internal delegate string NameResolver(object value);
