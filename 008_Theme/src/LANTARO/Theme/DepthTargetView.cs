using UnityEngine;

namespace LANTARO.Theme
{
	/// <summary>
	/// The view a depth theme pivots around; nothing uses it yet.
	/// </summary>
	public class DepthTargetView : MonoBehaviour
	{
	}
}
