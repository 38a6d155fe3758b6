/*
 * A persistent component relays Unity's quit callback into StartupHelper, and skips destroying
 * objects once quitting has begun.
 */
using UnityEngine;

namespace BelriTro.Utils
{
	internal class ApplicationQuitBehavior : MonoBehaviour
	{
		private void OnApplicationQuit()
		{
			StartupHelper.Shutdown();
		}

		public static void SafeDestroyGameObject(GameObject gameObject)
		{
			if (StartupHelper.IsQuitting)
			{
				return;
			}
			Destroy(gameObject);
		}
	}
}
