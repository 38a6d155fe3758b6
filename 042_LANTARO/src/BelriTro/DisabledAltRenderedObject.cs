using UnityEngine;

namespace BelriTro
{
	/// <summary>
	/// Marks a UI object that is drawn another way while its rendering is turned off.
	/// </summary>
	public class DisabledAltRenderedObject : MonoBehaviour
	{
	}
}
