/*
 * Bit flags for filtering types; Default has the same value, 1, as ExcludeIgnore.
 */
using System;
using Il2CppDummyDll;

[Flags]
public enum TypeFilterFlags
{
	ExcludeIgnore = 1,
	ExcludePhoton = 2,
	ExcludeAssemblyCSharp = 4,
	IncludeMock = 8,
	IncludeEditor = 16,
	Default = 1
}
