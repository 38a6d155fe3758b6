// Stand-in for UnityEngine.RectTransform: the transform of a UI element; no layout is computed.
namespace UnityEngine
{
	public sealed class RectTransform : Transform
	{
	}
}
