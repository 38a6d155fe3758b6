// Stand-in for UnityEngine.Terrain: the terrain's detail settings and data as plain values; no
// terrain is drawn.
namespace UnityEngine
{
	public sealed class Terrain : Behaviour
	{
		public TerrainData terrainData { get; set; }

		public float heightmapPixelError { get; set; } = 5f;

		public float detailObjectDistance { get; set; } = 80f;

		public float detailObjectDensity { get; set; } = 1f;
	}
}
