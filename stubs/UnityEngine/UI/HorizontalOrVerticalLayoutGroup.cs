// Stand-in for UnityEngine.UI.HorizontalOrVerticalLayoutGroup: the spacing between children, as
// plain state; no layout is computed.
namespace UnityEngine.UI
{
	public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
	{
		public float spacing { get; set; }
	}
}
