using UnityEngine;
using UnityEngine.UI;

namespace LANTARO
{
	public class RecNetRawImage : RawImage
	{
		/// <summary>
		/// Each value is a pixel edge length, for example Medium asks for 512 pixels, and doubles
		/// at each step up.
		/// </summary>
		public enum TextureSize
		{
			ExtraSmall = 128,
			Small = 256,
			Medium = 512,
			Large = 1024,
			ExtraLarge = 2048
		}

		[SerializeField]
		private AspectRatioFitter aspectRatioFitter;

		[SerializeField]
		private bool generateMipMaps;

		/// <summary>
		/// When set, the junior-account handling is bypassed for this element.
		/// </summary>
		[SerializeField]
		private bool overrideJuniorCheck;

		[SerializeField]
		private TextureSize size;

		/// <summary>
		/// Requests a square crop of the downloaded picture.
		/// </summary>
		[SerializeField]
		private bool cropSquare;

		private Texture placeholderTexture;

		private Color placeholderColor;

		private string imageUrl;

		/// <summary>
		/// Marks a URL change that has not been loaded yet.
		/// </summary>
		private bool isPendingReload;

		private NPOKKIMLPEB.CachedImageHandle cachedImageHandle;

		private BelriTro.DisabledAltRenderedObject disabledAltRenderedObject;

		private bool showPlaceholder;

		private TextureSource textureSource;

		public bool IsPendingReload
		{
			get
			{
				bool b;
				b = default(bool);
				return b;
			}
			set
			{
			}
		}

		private TextureSource Source
		{
			get
			{
				return null;
			}
		}

		public bool ShowPlaceholder
		{
			set
			{
			}
		}

		public string ImageUrl
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		private void LoadImage()
		{
		}

		private void ClearImage()
		{
		}

		protected override void Awake()
		{
		}

		protected override void OnDestroy()
		{
		}

		private void SetTexture(Texture2D texture)
		{
		}

		private void OnLoadFailed(NPOKKIMLPEB.CachedImageHandle handle, string error)
		{
		}
	}
}
