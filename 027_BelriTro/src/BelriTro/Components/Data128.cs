/*
 * Serializable value type holding four signed 32-bit integers, 128 bits in total.
 */
using System;
using Il2CppDummyDll;

namespace BelriTro.Components
{
	[Serializable]
	public struct Data128
	{
		public int Word0;

		public int Word1;

		public int Word2;

		public int Word3;
	}
}
