// Stand-in for UnityEngine.UI.HorizontalLayoutGroup: a row layout, as plain state.
namespace UnityEngine.UI
{
	public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup
	{
	}
}
