/*
 * Keeps one manager per pair of material and layer mask, each owning a FastLineRenderer. Get
 * reuses a registered live manager, or builds a child object under one shared root, fills in its
 * fields and registers it. OnDestroy drops the entry only if it still maps to this instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BelriTro.Core.FastLines
{
	public class FastLineManager : MonoBehaviour
	{
		public FastLineRenderer LineBatch
		{
			get;
			private set;
		}

		private static readonly Dictionary<ValueTuple<Material, uint>, FastLineManager> managers = new Dictionary<ValueTuple<Material, uint>, FastLineManager>();

		private static GameObject managerRoot;

		[SerializeField]
		private Material material;

		[SerializeField]
		private int numLines;

		private uint layers;

		/// <summary>
		/// The manager for material and layers, made (under one root object) on first use.
		/// </summary>
		public static FastLineManager Get(Material material, uint layers)
		{
			// Unity's overloaded null check also fails for a destroyed manager, so a stale entry
			// gets replaced below.
			if (managers.TryGetValue((material, layers), out FastLineManager manager) && manager != null)
			{
				return manager;
			}
			if (managerRoot == null)
			{
				managerRoot = new GameObject("FastLineManagers");
				// Keeps the root, and so every manager under it, across scene loads.
				DontDestroyOnLoad(managerRoot);
			}
			GameObject managerObject = new GameObject("FastLineManager");
			managerObject.transform.SetParent(managerRoot.transform);
			manager = managerObject.AddComponent<FastLineManager>();
			manager.material = material;
			manager.layers = layers;
			manager.LineBatch = new FastLineRenderer(LineDefaults.Config?.computeShaderAsset, material, manager.numLines);
			managers[(material, layers)] = manager;
			return manager;
		}

		private void OnDestroy()
		{
			if (managers.TryGetValue((material, layers), out FastLineManager manager) && manager == this)
			{
				managers.Remove((material, layers));
			}
		}
	}
}
