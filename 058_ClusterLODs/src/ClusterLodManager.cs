/// <summary>
/// The manager of cluster LODs that a ClusterManagerProvider hands out.
/// </summary>
public class ClusterLodManager
{
}
