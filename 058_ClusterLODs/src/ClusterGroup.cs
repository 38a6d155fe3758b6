/// <summary>
/// The group a cluster item belongs to.
/// </summary>
public class ClusterGroup
{
}
