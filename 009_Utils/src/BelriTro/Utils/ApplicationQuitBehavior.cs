using UnityEngine;

namespace BelriTro.Utils
{
	internal class ApplicationQuitBehavior : MonoBehaviour
	{
		/// <summary>
		/// Unity calls this message on active behaviours before the application exits.
		/// </summary>
		private void OnApplicationQuit()
		{
		}

		public static void SafeDestroyGameObject(GameObject gameObject)
		{
		}
	}
}
