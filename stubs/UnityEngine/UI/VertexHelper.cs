// Stand-in for UnityEngine.UI.VertexHelper: the mesh builder a Graphic fills; nothing is drawn, so
// it holds nothing.
namespace UnityEngine.UI
{
	public class VertexHelper
	{
	}
}
