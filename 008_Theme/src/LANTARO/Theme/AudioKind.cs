using System;

namespace LANTARO.Theme
{
	/// <summary>
	/// The scrolling audio choice of a recycling list; nothing reads it yet.
	/// </summary>
	[Serializable]
	public class AudioKind
	{
	}
}
