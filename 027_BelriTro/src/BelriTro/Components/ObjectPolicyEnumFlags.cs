/*
 * Flags where All and Default both set the low 14 bits, 0x3FFF = 16383.
 */
using System;
using Il2CppDummyDll;

namespace BelriTro.Components
{
	[Flags]
	public enum ObjectPolicyEnumFlags
	{
		None = 0x0,

		All = 0x3FFF,

		Default = 0x3FFF,

		MIN = 0,

		MAX = 16383,
	}
}
