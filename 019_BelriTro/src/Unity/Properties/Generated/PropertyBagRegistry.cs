/*
 * Holds an empty startup hook that Unity calls at load time; the Preserve attribute keeps code
 * stripping from removing it.
 */
using Unity.Properties;
using UnityEngine;
using UnityEngine.Scripting;
using Il2CppDummyDll;

namespace Unity.Properties.Generated
{
	internal class PropertyBagRegistry
	{
		[RuntimeInitializeOnLoadMethod]
		[Preserve]
		public static void Initialize()
		{
		}
	}
}
