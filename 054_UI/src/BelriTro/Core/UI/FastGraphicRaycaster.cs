using UnityEngine.UI;

namespace BelriTro.Core.UI
{
	/// <summary>
	/// The raycaster of a follower's canvas; the follower turns it off with the canvas.
	/// </summary>
	public class FastGraphicRaycaster : GraphicRaycaster
	{
	}
}
