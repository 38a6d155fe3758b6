// Stand-in for UnityEngine.MeshRenderer: draws the mesh of the MeshFilter beside it; no drawing here.
namespace UnityEngine
{
	public class MeshRenderer : Renderer
	{
	}
}
