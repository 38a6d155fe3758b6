using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Helpers on the engine's objects and events.
/// </summary>
public static class UnityObjectExtensions
{
	public static T GetOrAddComponent<T>(this GameObject gameObject) where T : Component
	{
		T component = gameObject.GetComponent<T>();
		return component != null ? component : gameObject.AddComponent<T>();
	}

	/// <summary>
	/// Sets the active state only when it changes.
	/// </summary>
	public static void SetActiveOptimized(this GameObject gameObject, bool active)
	{
		if (gameObject.activeSelf != active)
		{
			gameObject.SetActive(active);
		}
	}

	/// <summary>
	/// Adds a listener that removes itself when first called.
	/// </summary>
	public static void AddListenerOneTime<T>(this UnityEvent<T> unityEvent, UnityAction<T> listener)
	{
		UnityAction<T> once = null;
		once = arg =>
		{
			unityEvent.RemoveListener(once);
			listener(arg);
		};
		unityEvent.AddListener(once);
	}
}
