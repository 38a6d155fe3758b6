/// <summary>
/// Grid coordinates of one cell plus its LOD level; the constructor takes them in the order Y, Z,
/// X, level.
/// </summary>
public struct ClusterCell
{
	public ClusterCell(int CellY, int CellZ, int CellX, int LodLevel)
	{
		this.CellX = CellX;
		this.CellY = CellY;
		this.CellZ = CellZ;
		this.LodLevel = LodLevel;
	}

	public int CellX;

	public int CellY;

	public int CellZ;

	public int LodLevel;
}
