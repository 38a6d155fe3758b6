using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// A buffer of layout elements reused by every read of a component's layout values, so reading
/// allocates nothing; one read at a time.
/// </summary>
public class LayoutElementBuffer
{
	public readonly List<ILayoutElement> Elements = new List<ILayoutElement>();
}
