// Stand-in for UnityEngine.UI.ColorBlock: the tints a selectable shows in each state, as plain
// serialized values; nothing is drawn.
using System;

namespace UnityEngine.UI
{
	[Serializable]
	public struct ColorBlock
	{
		[SerializeField]
		private Color m_NormalColor;

		[SerializeField]
		private Color m_HighlightedColor;

		[SerializeField]
		private Color m_PressedColor;

		[SerializeField]
		private Color m_SelectedColor;

		[SerializeField]
		private Color m_DisabledColor;
	}
}
