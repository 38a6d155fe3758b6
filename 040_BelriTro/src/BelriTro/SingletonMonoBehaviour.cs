using UnityEngine;

namespace BelriTro
{
	/// <summary>
	/// Base of a behaviour of which one instance runs in the scene.
	/// </summary>
	public class SingletonMonoBehaviour<T> : MonoBehaviour where T : SingletonMonoBehaviour<T>
	{
	}
}
