using UnityEngine;

/// <summary>
/// The view at the root of a dynamic element's prefab: it hands the element's model to every
/// controller below it.
/// </summary>
public class DynamicElementView : MonoBehaviour
{
	/// <summary>
	/// The transform the view was built under.
	/// </summary>
	public Transform Parent;

	public DynamicElementView _ => this;

	public void SetModel(IViewComponent model)
	{
		foreach (IViewHandle controller in GetComponentsInChildren<IViewHandle>(true))
		{
			controller.Model = model;
		}
	}
}
