/*
 * Counter component that also exposes a get-only ResolvedType.
 */
using System;

public class TypeHolder : CounterBase
{
    public Type ResolvedType { get; }
}
