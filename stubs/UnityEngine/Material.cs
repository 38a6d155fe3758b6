// Stand-in for UnityEngine.Material: a plain holder of its render queue and colour properties; no
// shader, no drawing.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

		/// <summary>An empty material: the stand-in has no shaders, so a material holds the properties set on it.</summary>
		public Material()
		{
		}

		/// <summary>A copy of source: name, render queue and colours.</summary>
		public Material(Material source)
		{
			name = source.name;
			renderQueue = source.renderQueue;
			colors = new Dictionary<string, Color>(source.colors);
		}

		public int renderQueue { get; set; } = 2000;

		public bool HasProperty(string name)
		{
			return colors.ContainsKey(name);
		}

		public Color GetColor(string name)
		{
			return colors.TryGetValue(name, out Color color) ? color : default(Color);
		}

		public void SetColor(string name, Color value)
		{
			colors[name] = value;
		}
	}
}
