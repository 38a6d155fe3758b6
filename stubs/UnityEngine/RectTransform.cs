// Stand-in for UnityEngine.RectTransform: the transform of a UI element; no layout is computed.
namespace UnityEngine
{
	public sealed class RectTransform : Transform
	{
		/// <summary>The rect's size beyond its anchors; with anchors together, its size.</summary>
		public Vector2 sizeDelta { get; set; }

		public enum Axis
		{
			Horizontal,
			Vertical
		}

		/// <summary>The lower left corner's offset from its anchor.</summary>
		public Vector2 offsetMin { get; set; }

		/// <summary>The upper right corner's offset from its anchor.</summary>
		public Vector2 offsetMax { get; set; }

		/// <summary>The rect in its own space: its size, with the pivot in the middle.</summary>
		public Rect rect => new Rect(-sizeDelta.x * 0.5f, -sizeDelta.y * 0.5f, sizeDelta.x, sizeDelta.y);

		/// <summary>
		/// The rect's four corners in the world (bottom left, top left, top right, bottom right): its
		/// size (sizeDelta) centred on its pose.
		/// </summary>
		public void GetWorldCorners(Vector3[] fourCornersArray)
		{
			float x = sizeDelta.x / 2f;
			float y = sizeDelta.y / 2f;
			fourCornersArray[0] = TransformPoint(new Vector3(-x, -y, 0f));
			fourCornersArray[1] = TransformPoint(new Vector3(-x, y, 0f));
			fourCornersArray[2] = TransformPoint(new Vector3(x, y, 0f));
			fourCornersArray[3] = TransformPoint(new Vector3(x, -y, 0f));
		}
	}
}
