/*
 * An asset holding the compute shader, default material and three named settings presets for fast
 * lines.
 */
using UnityEngine;

namespace BelriTro.Core.FastLines
{
	public class FastLineConfig : ScriptableObject
	{
		public ComputeShader computeShaderAsset;

		public Material defaultMaterial;

		public FastLineSettings defaultSettings;

		public FastLineSettings aiPointConnectionSettings;

		public FastLineSettings defaultWireSettings;
	}
}
