// Stand-in for UnityEngine.CreateAssetMenuAttribute: the editor's Create menu entry for an asset
// type; no behaviour here.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class CreateAssetMenuAttribute : Attribute
	{
		public string fileName { get; set; }

		public string menuName { get; set; }
	}
}
