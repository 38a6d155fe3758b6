/// <summary>
/// The materials of a batch of clusters, as a batch provider gives them.
/// </summary>
public class ClusterStyleKey
{
}
