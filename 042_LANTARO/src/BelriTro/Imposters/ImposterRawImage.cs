using UnityEngine.UI;

namespace BelriTro.Imposters
{
	/// <summary>
	/// A raw image that shows an imposter render of an object (018's imposter renders); nothing in
	/// the code sets one yet.
	/// </summary>
	public class ImposterRawImage : RawImage
	{
		/// <summary>
		/// How a card part is drawn on the image; the code names no value of it.
		/// </summary>
		public enum ImageStyle
		{
		}
	}
}
