// Stand-in for UnityEngine.UI.Image: shows a sprite, as plain state; nothing is drawn.
namespace UnityEngine.UI
{
	public class Image : MaskableGraphic
	{
		public Sprite sprite { get; set; }
	}
}
