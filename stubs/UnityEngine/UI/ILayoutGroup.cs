// Stand-in for UnityEngine.UI.ILayoutGroup: a layout controller that lays out its children.
namespace UnityEngine.UI
{
	public interface ILayoutGroup : ILayoutController
	{
	}
}
