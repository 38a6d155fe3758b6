/*
 * Shows a picture fetched by URL through ImageCache inside a RawImage, falling back to the texture
 * and colour it had at Awake. Setting ImageUrl either loads at once or marks a reload that
 * OnEnable performs. LoadImage first clears the old picture, releasing any held cache handle, and
 * then requests the new one. The cache calls back SetTexture on success or OnLoadFailed on error.
 * OnDestroy releases the held handle.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LANTARO
{
	public class RecNetRawImage : RawImage
	{
		/// <summary>
		/// Each value is a pixel size, passed as an int to ImageCache.Request.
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

		[SerializeField]
		private bool overrideJuniorCheck;

		[SerializeField]
		private TextureSize size;

		[SerializeField]
		private bool cropSquare;

		private Texture placeholderTexture;

		private Color placeholderColor;

		private string imageUrl;

		private bool isPendingReload;

		private ImageCache.CachedImageHandle cachedImageHandle;

		private BelriTro.DisabledAltRenderedObject disabledAltRenderedObject;

		private bool showPlaceholder;

		private TextureSource textureSource;

		public bool IsPendingReload
		{
			get
			{
				bool b;
				b = isPendingReload;
				return b;
			}
			set
			{
				isPendingReload = value;
			}
		}

		private TextureSource Source
		{
			get
			{
				// The first read stores TextureSource.Shared, so later reads reuse it.
				return textureSource ??= TextureSource.Shared;
			}
		}

		/// <summary>
		/// Whether the texture and colour the image had at first show while no picture is loaded.
		/// </summary>
		public bool ShowPlaceholder
		{
			set
			{
				showPlaceholder = value;
				// While a loaded picture is held, changing the flag leaves it on screen; it takes
				// effect at the next clear.
				if (cachedImageHandle == null)
				{
					ClearImage();
				}
			}
		}

		/// <summary>
		/// Setting another URL loads its picture, now when the image is active, else when it is enabled.
		/// </summary>
		public string ImageUrl
		{
			get
			{
				return imageUrl;
			}
			set
			{
				if (imageUrl == value)
				{
					return;
				}
				imageUrl = value;
				isPendingReload = true;
				if (isActiveAndEnabled)
				{
					LoadImage();
				}
			}
		}

		private void LoadImage()
		{
			isPendingReload = false;
			ClearImage();
			if (string.IsNullOrEmpty(imageUrl))
			{
				return;
			}
			ImageCache.CachedImageHandle handle = ImageCache.Request(Source, imageUrl, (int)size, cropSquare, SetTexture, OnLoadFailed);
			// The handle is stored, and so later released, only when it already has a texture when
			// Request returns.
			cachedImageHandle = handle.Texture != null ? handle : null;
		}

		private void ClearImage()
		{
			cachedImageHandle?.Release();
			cachedImageHandle = null;
			// Without a placeholder, the image turns fully transparent rather than drawing a blank
			// white quad.
			texture = showPlaceholder ? placeholderTexture : null;
			color = showPlaceholder ? placeholderColor : new Color(0f, 0f, 0f, 0f);
		}

		protected override void Awake()
		{
			base.Awake();
			// Whatever texture and colour the component starts with become the placeholder, so
			// this must run before any ClearImage.
			placeholderTexture = texture;
			placeholderColor = color;
			showPlaceholder = true;
			disabledAltRenderedObject = GetComponent<BelriTro.DisabledAltRenderedObject>();
		}

		/// <summary>
		/// A URL set while the image was asleep or disabled is loaded when it is enabled.
		/// </summary>
		protected override void OnEnable()
		{
			base.OnEnable();
			if (isPendingReload)
			{
				LoadImage();
			}
		}

		protected override void OnDestroy()
		{
			cachedImageHandle?.Release();
			cachedImageHandle = null;
			base.OnDestroy();
		}

		private void SetTexture(Texture2D texture)
		{
			// Uploads the texture with mipmaps as configured and keeps it readable.
			texture.Apply(generateMipMaps, false);
			this.texture = texture;
			color = new Color(1f, 1f, 1f, 1f);
			if (aspectRatioFitter != null)
			{
				// For example, a 512 by 256 texture gives an aspect ratio of 2.
				aspectRatioFitter.aspectRatio = (float)texture.width / texture.height;
			}
		}

		private void OnLoadFailed(ImageCache.CachedImageHandle handle, string error)
		{
			// The placeholder, if shown, stays.
			Debug.LogWarning("[RecNetRawImage] " + error);
		}
	}
}
