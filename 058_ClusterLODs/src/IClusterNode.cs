/// <summary>
/// A node of a cluster tree, at one level of detail (0 is the finest).
/// </summary>
public interface IClusterNode
{
	int LodLevel { get; }
}
