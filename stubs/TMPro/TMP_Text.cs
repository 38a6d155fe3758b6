// Stand-in for TMPro.TMP_Text (TextMesh Pro): the base of the text components; the text is plain
// state, nothing is drawn.
using UnityEngine.UI;

namespace TMPro
{
	public abstract class TMP_Text : MaskableGraphic
	{
		[UnityEngine.SerializeField]
		protected string m_text = string.Empty;

		public virtual string text
		{
			get => m_text;
			set => m_text = value;
		}

		/// <summary>The font asset it is drawn with; nothing is drawn.</summary>
		public TMP_FontAsset font { get; set; }
	}
}
