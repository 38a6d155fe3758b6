using UnityEngine;

/// <summary>
/// The view built for a model: an instance of a prefab under a parent. Empty stands for no view.
/// </summary>
public class BrowserSnapshot
{
	public static BrowserSnapshot Empty { get; } = new BrowserSnapshot(null, null);

	/// <summary>
	/// The instance of the prefab; null when there was no prefab.
	/// </summary>
	public GameObject Instance { get; }

	/// <summary>
	/// The view component at the root of the instance.
	/// </summary>
	public MonoBehaviour WCJJFDGPMCP { get; }

	public BrowserSnapshot(GameObject prefab, Transform parent)
	{
		if (prefab != null)
		{
			Instance = Object.Instantiate(prefab, parent);
			WCJJFDGPMCP = Instance.GetComponent<MonoBehaviour>();
		}
	}
}
