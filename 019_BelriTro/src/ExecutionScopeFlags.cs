/*
 * Bit flags for execution scopes whose values are powers of two, so scopes can be combined with
 * bitwise OR.
 */
using System;
using Il2CppDummyDll;

[Flags]
public enum ExecutionScopeFlags
{
	None = 0,
	Main = 2,
	Load = 4,
	NetworkReceive = 8,
	Suppressed = 16
}
