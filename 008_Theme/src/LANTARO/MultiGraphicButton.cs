using UnityEngine.UI;

namespace LANTARO
{
	/// <summary>
	/// A button that tints several graphics as one.
	/// </summary>
	public class MultiGraphicButton : Button
	{
	}
}
