/*
 * An index class whose RegisterEntries adds nothing to the given context.
 */
using BelriTro.CodeGen.Attributes;

namespace SyriRio.BelriTro.Rbex.Runtime;

[Preserve]
internal class _SyriRio : AssemblyIndexBase
{
	public sealed override void RegisterEntries(IIndexContext context)
	{
	}
}
