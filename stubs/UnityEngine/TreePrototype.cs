// Stand-in for UnityEngine.TreePrototype: the prefab a terrain's trees are drawn from.
namespace UnityEngine
{
	public sealed class TreePrototype
	{
		public TreePrototype()
		{
		}

		public TreePrototype(TreePrototype other)
		{
			prefab = other.prefab;
		}

		public GameObject prefab { get; set; }
	}
}
