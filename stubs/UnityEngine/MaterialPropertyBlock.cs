// Stand-in for UnityEngine.MaterialPropertyBlock: per-renderer colour, float, vector and matrix
// overrides, kept by property id.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Values only sit in these dictionaries: unlike the engine, which applies a block's overrides
	/// when drawing its renderer, nothing here reads them to draw.
	/// </summary>
	public sealed class MaterialPropertyBlock
	{
		private readonly Dictionary<int, Color> colors = new Dictionary<int, Color>();

		public MaterialPropertyBlock()
		{
		}

		internal MaterialPropertyBlock(MaterialPropertyBlock source)
		{
			CopyFrom(source);
		}

		public void SetColor(int nameID, Color value)
		{
			colors[nameID] = value;
		}

		internal void CopyFrom(MaterialPropertyBlock source)
		{
			CopyAll(source?.colors, colors);
			CopyAll(source?.floats, floats);
			CopyAll(source?.vectors, vectors);
			CopyAll(source?.matrices, matrices);
		}

		private readonly Dictionary<int, float> floats = new Dictionary<int, float>();

		private readonly Dictionary<int, Vector4> vectors = new Dictionary<int, Vector4>();

		private readonly Dictionary<int, Matrix4x4> matrices = new Dictionary<int, Matrix4x4>();

		public Color GetColor(int nameID)
		{
			return colors.TryGetValue(nameID, out Color color) ? color : default(Color);
		}

		public void SetFloat(int nameID, float value)
		{
			floats[nameID] = value;
		}

		public void SetVector(int nameID, Vector4 value)
		{
			vectors[nameID] = value;
		}

		public void SetMatrix(int nameID, Matrix4x4 value)
		{
			matrices[nameID] = value;
		}

		private static void CopyAll<T>(Dictionary<int, T> source, Dictionary<int, T> target)
		{
			target.Clear();
			foreach (KeyValuePair<int, T> pair in source ?? new Dictionary<int, T>())
			{
				target[pair.Key] = pair.Value;
			}
		}
	}
}
