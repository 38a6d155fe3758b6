using UnityEngine;

/// <summary>
/// The work that brings a model or page to its state: a promise that settles when the data is
/// there, and the view built for it (an instance of a prefab under a parent), if any. Empty is one
/// that has already settled, with no view.
/// </summary>
public class BrowserSnapshot : Promise
{
	public static BrowserSnapshot Empty
	{
		get
		{
			var snapshot = new BrowserSnapshot();
			snapshot.Resolve();
			return snapshot;
		}
	}

	/// <summary>
	/// The instance of the prefab; null when there was no prefab.
	/// </summary>
	public GameObject Instance { get; }

	/// <summary>
	/// The view component at the root of the instance.
	/// </summary>
	public MonoBehaviour View { get; }

	public BrowserSnapshot()
	{
	}

	public BrowserSnapshot(GameObject prefab, Transform parent)
	{
		if (prefab != null)
		{
			Instance = Object.Instantiate(prefab, parent);
			View = Instance.GetComponent<MonoBehaviour>();
		}
	}
}
