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

		/// <summary>
		/// One manager exists per material and layer mask pair, so lines sharing both draw in one
		/// batch.
		/// </summary>
		private static readonly Dictionary<ValueTuple<Material, uint>, FastLineManager> managers;

		private static GameObject managerRoot;

		[SerializeField]
		private Material material;

		[SerializeField]
		private int numLines;

		private uint layers;
	}
}
