/*
 * Defines an attribute, usable only on classes and structs, that carries a private read-only label
 * string.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
public class LabelAttribute : Attribute
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [CompilerGenerated]
    private readonly string label;
}
