/*
 * Component data only: a parent that only this class can set, public renderers and a public flag,
 * and private materials.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BelriTro.Core.Creation.SceneMoods
{
	public class BackgroundObject : MonoBehaviour
	{
		public BackgroundObject Parent { get; private set; }

		public MeshRenderer[] coloredRenderers;

		public bool rotateWithSun;

		private List<Material> materials;
	}
}
