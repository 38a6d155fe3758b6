// Stand-in for UnityEngine.UI.LayoutGroup: the base of the layout groups; no layout is computed.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public abstract class LayoutGroup : UIBehaviour
	{
		public RectOffset padding { get; set; } = new RectOffset();

		public TextAnchor childAlignment { get; set; }
	}
}
