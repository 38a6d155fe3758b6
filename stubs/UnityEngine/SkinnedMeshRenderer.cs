// Stand-in for UnityEngine.SkinnedMeshRenderer: a renderer holding its own mesh; no skinning.
namespace UnityEngine
{
	public class SkinnedMeshRenderer : Renderer
	{
		public Mesh sharedMesh { get; set; }
	}
}
