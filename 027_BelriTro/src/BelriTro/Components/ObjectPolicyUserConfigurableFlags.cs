/*
 * Per-object flags; DEFAULT sets only IsGrabbable, while ALL and COUNT both combine the two bits
 * into 3.
 */
using System;
using Il2CppDummyDll;

namespace BelriTro.Components
{
	[Flags]
	public enum ObjectPolicyUserConfigurableFlags
	{
		NONE = 0x0,

		IsFrozen = 0x1,

		IsGrabbable = 0x2,

		COUNT = 0x3,

		ALL = 0x3,

		DEFAULT = 0x2,

		MIN = 0,

		MAX = 3,
	}
}
