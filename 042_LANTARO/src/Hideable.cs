using UnityEngine;

/// <summary>
/// Marks an object that others hide and show: hidden, the object is inactive.
/// </summary>
public class Hideable : MonoBehaviour, IHideable
{
	public void SetHidden(bool hidden)
	{
		gameObject.SetActive(!hidden);
	}

	public void SetVisible(bool visible)
	{
		SetHidden(!visible);
	}
}
