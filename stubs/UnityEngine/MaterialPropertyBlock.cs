// Stand-in for UnityEngine.MaterialPropertyBlock: per-renderer colour overrides, kept by property id.
using System.Collections.Generic;

namespace UnityEngine
{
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
			colors.Clear();
			foreach (KeyValuePair<int, Color> pair in source?.colors ?? new Dictionary<int, Color>())
			{
				colors[pair.Key] = pair.Value;
			}
		}
	}
}
