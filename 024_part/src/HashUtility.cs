/*
 * Declares a class with automatic layout and no members, state or methods.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
public class HashUtility
{
}
