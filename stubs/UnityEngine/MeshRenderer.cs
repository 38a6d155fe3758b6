// Stand-in for UnityEngine.MeshRenderer: a Renderer; no drawing.
namespace UnityEngine
{
	public class MeshRenderer : Renderer
	{
	}
}
