// Stand-in for UnityEngine.RectTransform: the transform of a UI element; no layout is computed.
namespace UnityEngine
{
	public sealed class RectTransform : Transform
	{
		/// <summary>The lower left corner's offset from its anchor.</summary>
		public Vector2 offsetMin { get; set; }

		/// <summary>The upper right corner's offset from its anchor.</summary>
		public Vector2 offsetMax { get; set; }
	}
}
