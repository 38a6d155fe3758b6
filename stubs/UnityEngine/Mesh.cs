// Stand-in for UnityEngine.Mesh: a mesh asset (no geometry is kept).
namespace UnityEngine
{
	public class Mesh : Object
	{
	}
}
