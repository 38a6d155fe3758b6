// Stand-in for UnityEngine.UI.LayoutElement: a UI element's layout overrides, as plain state that
// callers read as its ILayoutElement; no layout is computed. A negative size means "not set", as in
// the engine.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class LayoutElement : UIBehaviour, ILayoutElement
	{
		public virtual void CalculateLayoutInputHorizontal()
		{
		}

		public virtual void CalculateLayoutInputVertical()
		{
		}

		public virtual bool ignoreLayout { get; set; }

		public virtual float minWidth { get; set; } = -1f;

		public virtual float minHeight { get; set; } = -1f;

		public virtual float preferredWidth { get; set; } = -1f;

		public virtual float preferredHeight { get; set; } = -1f;

		public virtual float flexibleWidth { get; set; } = -1f;

		public virtual float flexibleHeight { get; set; } = -1f;

		public virtual int layoutPriority { get; set; } = 1;
	}
}
