using System;
using LANTARO;
using UnityEngine;

/// <summary>
/// Where a dynamic element's view is built: the prefab DynamicUIConfig lists for the element's
/// model type, under the model's own transform.
/// </summary>
public class ClearSignal
{
	private readonly Type modelType;

	public ClearSignal(Type modelType, Transform parent)
	{
		this.modelType = modelType;
		Parent = parent;
	}

	public ClearSignal _ => this;

	public GameObject ViewPrefab => DynamicUIConfig.Instance != null ? DynamicUIConfig.Instance.GetPrefab(modelType) : null;

	public Transform Parent { get; }

	public Transform ViewParent => Parent;
}
