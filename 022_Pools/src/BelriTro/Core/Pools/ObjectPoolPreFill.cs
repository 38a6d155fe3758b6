/*
 * At Start, prefills the shared pool for each listed entry whose prefab implements
 * IPrefabProvider, then removes this component. For each provider's prefab it searches all
 * descendants, inactive ones included, and uses the first component whose GameObject is tagged
 * PrefillInstance as the pool key.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BelriTro.Core.Pools;

public class ObjectPoolPreFill : MonoBehaviour
{
	public interface IPrefabProvider
	{
		GameObject Prefab { get; }
	}

	[Serializable]
	public struct PrefillDataEntry
	{
		public Component prefab;

		public int numInstances;
	}

	public List<PrefillDataEntry> PrefillData;

	private void Start()
	{
		List<Component> list = new List<Component>();
		foreach (PrefillDataEntry prefillDatum in PrefillData)
		{
			// Entries whose prefab does not implement the interface, null ones included, are
			// skipped without a message.
			if (!(prefillDatum.prefab is IPrefabProvider prefabProvider))
			{
				continue;
			}
			GameObject prefab = prefabProvider.Prefab;
			if (prefab != null)
			{
				list.Clear();
				prefab.GetComponentsInChildren(includeInactive: true, list);
				// The prefab is deactivated here, even when no tagged descendant turns up below.
				prefab.SetActive(value: false);
				// Find returns the first match in GetComponentsInChildren order.
				Component original = list.Find((Component component) => component.gameObject.CompareTag("PrefillInstance"));
				if (original == null)
				{
					Debug.LogError(prefabProvider.Prefab.transform.FullPath() + " needs a GameObject tagged 'PrefillInstance' be a descendant of its object pool entry prefab's GameObject");
					continue;
				}
				GlobalPool.Shared.Prefill(original, prefillDatum.numInstances);
			}
		}
		Destroy(this);
	}
}
