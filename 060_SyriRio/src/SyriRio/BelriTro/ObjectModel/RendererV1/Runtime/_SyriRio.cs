/*
 * Defines an indexed-assembly entry whose sealed registration and index-building overrides both
 * have empty bodies.
 */
using BelriTro.CodeGen.Attributes;

namespace SyriRio.BelriTro.ObjectModel.RendererV1.Runtime
{
  [Preserve]
  internal class _SyriRio : IndexedAssemblyBase
  {
    public sealed override void RegisterAssemblies(IndexBuildContext context)
    {
    }

    public sealed override void BuildIndex()
    {
    }
  }
}
