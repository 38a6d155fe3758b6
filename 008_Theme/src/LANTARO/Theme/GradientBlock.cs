using System;

namespace LANTARO.Theme
{
	/// <summary>
	/// The gradients of a button's states; nothing reads them yet.
	/// </summary>
	[Serializable]
	public class GradientBlock
	{
	}
}
