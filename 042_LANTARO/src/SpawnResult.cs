using UnityEngine;

/// <summary>
/// The outcome of a spawn: the object the instances went under and how many items it is for. It
/// settles once the instances are in place.
/// </summary>
public class SpawnResult : Promise
{
	public GameObject Root { get; }

	public int ItemCount { get; }

	public SpawnResult(GameObject root, int itemCount)
	{
		Root = root;
		ItemCount = itemCount;
	}
}
