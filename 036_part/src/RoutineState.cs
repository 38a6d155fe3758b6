/*
 * Combinable byte flags, where Inactive means that no bit is set.
 */
using System;

[Flags]
internal enum RoutineState : byte
{
	Inactive = 0,
	Running = 1,
	Cancelled = 2,
	Paused = 4
}
