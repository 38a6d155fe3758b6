/*
 * A preserved system with empty sealed start and stop overrides, so subclasses cannot add
 * behaviour to either step.
 */
using BelriTro.CodeGen.Attributes;
using Il2CppDummyDll;

namespace SyriRio.BelriTro.ObjectModel.Systems.Runtime
{
	[Preserve]
	internal class _SyriRio : ComponentSystemBase2
	{
		public sealed override void OnStart(SystemUpdateContext context)
		{
		}

		public sealed override void OnStop()
		{
		}
	}
}
