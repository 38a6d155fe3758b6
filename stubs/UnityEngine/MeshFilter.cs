// Stand-in for UnityEngine.MeshFilter: the mesh a MeshRenderer beside it draws.
namespace UnityEngine
{
	public class MeshFilter : Component
	{
		public Mesh sharedMesh { get; set; }
	}
}
