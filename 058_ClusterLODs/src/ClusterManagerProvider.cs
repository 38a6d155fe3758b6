/// <summary>
/// Gives access to a ClusterLodManager through its Source property.
/// </summary>
public interface ClusterManagerProvider
{
    ClusterLodManager Source { get; }
}
