using UnityEngine;

namespace BelriTro.Core.UI
{
	/// <summary>
	/// A UI handle's pointer and selection events; the handle pieces hold it.
	/// </summary>
	public class UIHandleDecorator : MonoBehaviour
	{
		/// <summary>
		/// What a handle event carries.
		/// </summary>
		public class UIHandleEventData
		{
		}
	}
}
