// Stand-in for UnityEngine.TerrainData: a terrain asset holding its tree prototypes (handed out as
// copies, as the engine does).
using System;

namespace UnityEngine
{
	public sealed class TerrainData : Object
	{
		private TreePrototype[] prototypes = new TreePrototype[0];

		public TreePrototype[] treePrototypes
		{
			get => Array.ConvertAll(prototypes, p => new TreePrototype(p));
			set => prototypes = Array.ConvertAll(value, p => new TreePrototype(p));
		}
	}
}
