// Stand-in for UnityEngine.UI.ILayoutController: a component that lays out rects; no layout pass
// calls it in the stand-in.
namespace UnityEngine.UI
{
	public interface ILayoutController
	{
		void SetLayoutHorizontal();

		void SetLayoutVertical();
	}
}
