/*
 * Provides one shared ObjectPool for the whole game that survives scene loads. The Shared getter
 * builds its host GameObject on first use. Awake adopts a pool placed in a scene if none exists
 * yet.
 */
using UnityEngine;

namespace BelriTro.Core.Pools;

public class GlobalPool : ObjectPool
{
	private static GlobalPool _instance;

	private static GameObject _instanceObject;

	public static GlobalPool Shared
	{
		get
		{
			if (_instance != null)
			{
				return _instance;
			}
			// The object starts inactive, so Awake is deferred until activation. By then _instance
			// is already assigned, so Awake leaves it alone.
			GameObject gameObject = new GameObject("# GlobalPool");
			gameObject.SetActive(value: false);
			_instanceObject = gameObject;
			_instance = gameObject.AddComponent<GlobalPool>();
			gameObject.SetActive(value: true);
			DontDestroyOnLoad(gameObject);
			return _instance;
		}
	}

	public static void SafeRelease<T>(T go) where T : Component
	{
		Shared.Release(go);
	}

	private void Awake()
	{
		if (_instance == null)
		{
			_instance = this;
			_instanceObject = gameObject;
		}
	}
}
