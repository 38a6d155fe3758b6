using UnityEngine;

namespace LANTARO.Theme
{
	/// <summary>
	/// Base of the themes: takes its palette from the palette root above it (<see cref="Parent"/>)
	/// unless its controller has been switched to another, and applies it again whenever the root
	/// gives a new one.
	/// </summary>
	public abstract class PaletteThemeReference : MonoBehaviour
	{
		[SerializeField]
		private Palette activePalette;

		[SerializeField]
		private Palette inactivePalette;

		[SerializeField]
		private Vector2 backgroundSize;

		[SerializeField]
		private float padding;

		/// <summary>
		/// How far the palette's values are blended in, from 0 (none) to 1 (all).
		/// </summary>
		[SerializeField]
		[Range(0f, 1f)]
		private float themeInterpolator = 1f;

		private PaletteTheme parent;

		private ThemeController themeController;

		/// <summary>
		/// The nearest palette root at or above this object; null when there is none.
		/// </summary>
		public PaletteTheme Parent
		{
			get
			{
				if (parent == null)
				{
					parent = GetComponentInParent<PaletteTheme>();
				}
				return parent;
			}
		}

		public ThemeController ThemeController => themeController ??= new ThemeController();

		/// <summary>
		/// The palette of the active state: its own, else the root's.
		/// </summary>
		public Palette ActivePalette => activePalette != null ? activePalette : RootPalette;

		/// <summary>
		/// The palette of the inactive state: its own, else the root's.
		/// </summary>
		public Palette InactivePalette => inactivePalette != null ? inactivePalette : RootPalette;

		public Palette CurrentPalette => GetPalette();

		public float ThemeInterpolator => themeInterpolator;

		public Vector2 BackgroundSize => backgroundSize;

		public float Padding => padding;

		private Palette RootPalette => Parent != null ? Parent.ActivePalette : null;

		/// <summary>
		/// The palette the controller was switched to, else the root's.
		/// </summary>
		public Palette GetPalette()
		{
			return ThemeController.Palette != null ? ThemeController.Palette : RootPalette;
		}

		protected virtual void Awake()
		{
			if (Parent != null)
			{
				(Parent.PaletteChangeEvent ??= new PaletteChangeNotifier()).AddListener(OnRootPaletteChanged);
			}
		}

		protected virtual void OnDestroy()
		{
			if (Parent != null)
			{
				Parent.PaletteChangeEvent?.RemoveListener(OnRootPaletteChanged);
			}
		}

		public virtual void Apply()
		{
		}

		protected Vector2 GetThemeValueWithInterpolator(Vector2 current, Vector2 themed, float interpolator)
		{
			return Vector2.Lerp(current, themed, interpolator);
		}

		/// <summary>
		/// Makes the controller hold a palette, the root's, if it holds none yet.
		/// </summary>
		protected void CheckCachedThemePalette()
		{
			if (ThemeController.Palette == null)
			{
				ThemeController.SetPalette(RootPalette, updateImmediate: true);
			}
		}

		/// <summary>
		/// Switches to the palette of the state, shown on the next frame, and plays its sound.
		/// </summary>
		protected void UpdateTheme(ThemeState state)
		{
			ThemeController.SetPalette(state == ThemeState.Active ? ActivePalette : InactivePalette, updateImmediate: false);
			ThemeController.AudioHandler.PlayStateAudio(state);
		}

		private void OnRootPaletteChanged(Palette palette)
		{
			if (ThemeController.Palette == null)
			{
				ThemeController.NotifyPaletteChanged();
			}
			Apply();
		}
	}
}
