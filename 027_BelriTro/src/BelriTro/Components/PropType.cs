/*
 * Prop kinds: None 0, Custom 1; MAX equals Custom and COUNT is 2.
 */
using Il2CppDummyDll;

namespace BelriTro.Components
{
	public enum PropType
	{
		None,

		Custom,

		COUNT,

		MIN = 0,

		MAX = 1,
	}
}
